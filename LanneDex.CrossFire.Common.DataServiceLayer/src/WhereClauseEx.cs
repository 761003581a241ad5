using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Threading; 

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer.Properties;


namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Node of a parsed filter: either a single predicate held in _clause, or a parenthesised group
    /// held in _subgroup, each carrying the logical operator that joins it to the previous sibling.
    /// </summary>
    public class WhereClauseEx
    {
        private Uri                 _SourceUri;
        private readonly string     _clause;
        private string              _readyStatement = null;
        private object[]            _readyArgs = null;
        private object[]            _args;
        private List<WhereClauseEx> _subgroup;
        private string[]            _derivedTypes;
        WhereClause.logicalOperator _operand = WhereClause.logicalOperator.NONE;
        private bool                _negate;
        
        private const string classRefRegExStr      = "(?<classRef>\\s*(?<lval>((?<class>\\w+)\\.(?<property>\\w+)(?<subExp>\\[[^\\]]+\\]))|((?<class>\\w+)(?<subExp>\\[[^\\]]+\\])))\\s*)";
        private const string expressionRegExStr    = "(?<expression>\\s*(?<lval>((?<class>\\w+)\\.)?(?<property>\\w+)(\\/\\/(?<xmlClause>[\\w\\/]+))?)(?<exprOp>\\s*(=|>|<|<\\s*>|!\\s*=|>\\s*=|<\\s*=|!\\s*>|!\\s*<)\\s*)(?<rval>(?<numeric>-?[\\d]+)|(?<literal>'[^'\\r\\n]*')|(?<parameter>\\?)|((?<class>\\w+)\\.(?<property>\\w+)(\\/\\/(?<xmlClause2>[\\w\\/]+))?))\\s*)";
        private const string expressionBitWiseRegExStr = "(?<bitWiseExpression>\\s*(?<lval>((?<class>\\w+)\\.)?(?<property>\\w+)(\\/\\/(?<xmlClause>[\\w\\/]+))?)(?<exprOp>\\s*(\\&)\\s*)(?<rval>(?<numeric>-?[\\d]+)|(?<literal>'[^'\\r\\n]*')|(?<parameter>\\?)|(((?<class>\\w+)\\.)?(?<exprproperty>\\w+)(\\/\\/(?<xmlClause2>[\\w\\/]+))?))(?<resExprOp>\\s*(=|>|<|<\\s*>|!\\s*=|>\\s*=|<\\s*=|!\\s*>|!\\s*<)\\s*)(?<resExprVal>(?<numeric>-?[\\d]+)|(?<literal>'[^'\\r\\n]*')|(?<parameter>\\?)|(((?<class>\\w+)\\.)?(?<resproperty>\\w+)(\\/\\/(?<xmlClause3>[\\w\\/]+))?))\\s*)";
        private const string likeRegExStr          = "(?<like>\\s*(?<lval>((?<class>\\w+)\\.)?(?<property>\\w+)(\\/\\/(?<xmlClause>[\\w\\/]+))?)(?<likeOp>\\s+(NOT\\s+)?LIKE\\s+)(?<pattern>(?<parameter>\\?)|(?<literal>'[^'\\r\\n]*'))\\s*)";
        private const string betweenRegExStr       = "(?<between>\\s*(?<lval>((?<class>\\w+)\\.)?(?<property>\\w+)(\\/\\/(?<xmlClause>[\\w\\/]+))?)(?<betweenOp>\\s+(NOT\\s+)?BETWEEN\\s+)(?<beginExp>(?<numeric>-?[\\d]+)|(?<literal>'[^'\\r\\n]*')|(?<parameter>\\?))(?<andOp>\\s+AND\\s+)(?<endExp>(?<numeric>-?[\\d]+)|(?<literal>'[^'\\r\\n]*')|(?<parameter>\\?))\\s*)";
        private const string isNullRegExStr        = "(?<isnull>\\s*(?<lval>((?<class>\\w+)\\.)?(?<property>\\w+)(\\/\\/(?<xmlClause>[\\w\\/]+))?)(?<nullOp>\\s+IS\\s+(NOT\\s+)?NULL\\s?)\\s*)";
        private const string errorRegExStr         = "(?<error>.+\\s*)";
        private const string parenRegExStr         = "(?<openparens>\\s*\\(\\s*)|(?<closeparens>\\s*\\)\\s*)";

        // no longer publicly accessible as a regex predicate for finding nested where clauses.
        private const string predicateRegExStr = "(?<predicate>" + classRefRegExStr + "|" + expressionRegExStr + "|" + expressionBitWiseRegExStr + "|" + likeRegExStr + "|" + betweenRegExStr + "|" + isNullRegExStr + "|" + parenRegExStr + "|" + errorRegExStr + ")";
        
        /// <summary>
        /// One match consumes an optional AND/OR/COMBINEAND/COMBINEOR, an optional NOT and one
        /// predicate. The error alternative comes last and matches any remaining text, so input
        /// that fits nothing else is caught there rather than skipped.
        /// </summary>
        protected const string searchCondRegExStr =
            "(?<logicalOp>" +
               "\\bAND\\b" +
               "|\\bOR\\b" +
               "|\\bCOMBINEAND\\b" +
               "|\\bCOMBINEOR\\b" +
            ")?" +
            "\\s*" +
            "(" +
               "(?<negate>\\bNOT\\b)?" +
               "\\s*" +
               "(?<predicate>" + classRefRegExStr + "|" + expressionRegExStr + "|" + expressionBitWiseRegExStr + "|" + likeRegExStr + "|" + betweenRegExStr + "|" + isNullRegExStr + "|" + parenRegExStr + "|" + errorRegExStr + ")" +
            ")";

        /// <summary>
        /// The root node is always a group; index and argsIndex start at zero and advance as
        /// predicates and '?' placeholders are consumed.
        /// </summary>
        public WhereClauseEx(string clauses, object[] args)
        {
            int index = 0;
            int argsIndex = 0;
            PopulateGroup(clauses, ref index, args, ref argsIndex);
        }

        public string CompleteClause
        {
            get
            {
                StringBuilder sb = new StringBuilder( OperandString );
                if ( _clause != null )
                {
                    sb.Append( _clause + " " );
                }
                else if ( _subgroup != null && _subgroup.Count > 0 )
                {
                    sb.Append( "(" );
                    foreach ( WhereClauseEx where in _subgroup )
                    {
                        sb.Append(where.CompleteClause + " ");
                    }
                    sb.Append(")");
                }
                return sb.ToString();
            }
        }

        // e.g. 'NOT Text LIKE "Some%"
        private string linQSingleClause(Dictionary<string, Type> propertyTypes, List<object> arglist)
        {
            string retval = "";

            // form a string to access field in an instance of a class.
            // To avoid doublely populating the dynamic queryable parameter list, only the {0} and {2}
            // need to be populated in a second pass.
            string propertyString = string.Format("it[\"{0}\"]", PropertyName);


            // property type contains the name of a real property on the class and the virtual fields!
            Type propertyType = propertyTypes[PropertyName.ToLowerInvariant()];
            // String properties go through linqStringFormat so that '%' wildcards become
            // StartsWith, EndsWith or Contains; the '%' characters are trimmed and embedded quotes
            // doubled before the value is inlined.
            if ( propertyType == typeof ( string ))
            {
                // linqStringFormat does not use ordinal case insensitive comparions and can not.

                retval = string.Format(linqStringFormat(propertyType), propertyString, linqRval(propertyType).Trim(new char[]{'%'}).Replace("\"", "\"\""));
            }
            else
            {
                string linqRvalue;
                string L_ExprOp = ExprOp;


                if ( L_ExprOp == "IS NULL" )
                {
                    L_ExprOp = "=";
                    linqRvalue = "null";
                }
                else if ( L_ExprOp == "IS NOT NULL" )
                {
                    L_ExprOp = "<>";
                    linqRvalue = "null";
                }
                // embed right operand values into the query string as much
                // as possible.
                else if ( !string.IsNullOrEmpty ( RVal ) && RVal.Equals ( "?" ) )
                {
                    // linQ statements have an array of special rvalues for ? operations                    

                    linqRvalue = string.Format("@{0}", arglist.Count);

                    // with a little help....
                    if ( _args[0].GetType().IsEnum)
                    {
                        propertyType = Enum.GetUnderlyingType(_args[0].GetType());
                    }
                    else if (propertyType.IsEnum)
                    {
                        propertyType = Enum.GetUnderlyingType(propertyType);
                    }
                    // Throws if the argument cannot be converted to the property type.
                    arglist.Add(System.Convert.ChangeType(_args[0], propertyType));
                }
                else
                {
                    linqRvalue = linqRval(propertyType);
                }

                // Produces a null-guarded comparison such as Int32?(iif(it["Qty"] = @0, null,
                // it["Qty"])) > 5. Slot @0 is always null, which is why the argument list starts
                // with a null entry.
                retval = string.Format (     "{0}?(iif({1} = @0, null, {1})) {2} {3}", 
                                                propertyType.Name, // nullable property type.
                                                propertyString, // formatted property { !! the all important property access value !!}
                                                L_ExprOp, // exp Operator i.e. !=, == etc etc
                                                linqRvalue); // right hand side of the expression...
                              
            }

            return retval;
        }

        private bool clauseEmpty
        {
            get
            {
                return _clause == null && (_subgroup == null || _subgroup.Count == 0);
            }
        }

        // e.g. NOT(Text LIKE "Some%") AND ...
        private void LinQClause(out string clause, List<object> arglist, Dictionary<string, Type> propertyTypes)
        {
            // Linq / dynamic portion of Visitor Pattern.
            clause = "";

            // The operator prefix comes first, so the first child of a group must carry no
            // operator, or the expression would begin with && or ||.
            StringBuilder sb = new StringBuilder( linQOperandString );

            if ( _negate && !clauseEmpty )
                sb.Append( "not (" );

            if ( _clause != null )
            {                
                sb.Append( linQSingleClause(propertyTypes, arglist));
            }
            else if ( _subgroup != null && _subgroup.Count > 0 )
            {
                sb.Append( "(" );
                foreach ( WhereClauseEx where in _subgroup )
                {
                    string subClause;

                    where.LinQClause(out subClause, arglist, propertyTypes);
                    sb.Append(subClause + " ");
                }

                sb.Append(")");
            }
            if ( _negate && !clauseEmpty )
                sb.Append( ")" );
            clause = sb.ToString();
        }

        public object[] Args
        {
            get
            {
                return _args;
            }
            set
            {
                _args = value;
            }
        }
        
        public string OperandString
        {
            get
            {
                return WhereClause.GetOperandString(_operand, false) ;
            }
        }

        public Uri SourceUri
        {
            get
            {
                // We want this constructed once the first time its used, and cached after that!
                return _SourceUri ?? (_SourceUri = ClientServerConnection.Instance.CurrentServerUri);
            }

            set
            {
                _SourceUri = value;
            }
        }

        /// <summary>
        /// COMBINE variants produce the same LINQ operator as plain AND and OR.
        /// </summary>
        private string linQOperandString 
        { 
            get
            {
                switch ( _operand )
                {
                case WhereClause.logicalOperator.AND:
                case WhereClause.logicalOperator.COMBINEAND:
                    return "&& ";
                case WhereClause.logicalOperator.OR:
                case WhereClause.logicalOperator.COMBINEOR:
                    return "|| ";
                default:
                    return "";
                }
            } 
        }

        public WhereClauseEx()
        {
        }

        public override string ToString()
        {
            // Debug form: each '?' is replaced with its argument text. StringBuilder.Replace swaps
            // every '?', so a clause with two placeholders gets the first argument in both places.
            StringBuilder sb = new StringBuilder(WhereClause.GetOperandString(_operand, true));
            if ( _clause != null )
            {
                StringBuilder filledClause = new StringBuilder( _clause );
                if ( _args != null )
                {
                    foreach ( object arg in _args )
                        filledClause.Replace("?", arg.ToString());
                }
                sb.Append( filledClause + " " );
            }
            else if ( _subgroup != null && _subgroup.Count > 0 )
            {
                sb.Append( "(" );
                foreach ( WhereClauseEx where in _subgroup )
                {
                    sb.Append( where + " " );
                }
                sb.Append( ")" );
            }
            return sb.ToString();
        }

        protected void PopulateGroup(string clauses, ref int index, object[] args, ref int argsIndex)
        {
            // The searchCond group match says:
            // And, Or, And combine, Or combine, NOT, 
            //
            // our predicate group is:
            // Class references, Class.Price = blah // (class name is optional for unambiguous names)
            // regular expression "COMBINEAND" OR "COMBINEOR" indicate that the operand should be combined subsequent then
            // subsequent groups that are joined by those logical operands should join the property values as one clause.
            // 
            // 
            // Expressions (Class.Price = Tax.Price) (virtual or real properties supported)
            //
            // custom comparison operators (>|<|!=|!>|<=>)
            //
            // rvalues (RVAL, parameter '?', literals '', or Expression [Class.Property]) (! Regular expression subtlety that dictates that strings should be last else they terminate your expression with the ' character. !)
            //
            // LIKE and NOT LIKE
            //
            // IS NULL and IS NOT NULL
            //
            // Between / Not Between
            //
            // IN / NOT IN
            _subgroup = new List<WhereClauseEx>();
            // Matching is case-insensitive, so "and", "like" and "is null" are accepted in any
            // case.
            Regex r = new Regex(searchCondRegExStr, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            string lastLogOp = "";
            string op        = null;
            string rval      = null;
            string pname     = null;
            string resOp     = null;
            string resVal    = null;
            string resName   = null;

            // exprOp -- a.k.a comparison operator 

            while (clauses != null && index < clauses.Length)
            {
                // Each pass matches against the remaining substring from index. Recursive calls
                // advance the same index, so on return the caller continues after the closing
                // parenthesis.
                Match m = r.Match(clauses.Substring(index));
                WhereClauseEx node = null;
                // we get a match for property in all bitwise, expression, like between, 
                // and isnull regexes, and null for parens, since they don't have any 
                // properties identified.  it's a weird way to identify the group as one 
                // of those things.
                if (m.Groups["predicate"].Success)
                {
                    index += m.Length;
                    lastLogOp = GetGroupValue(m,"logicalOp") ?? "";
                    op        = GetGroupValue(m,"exprOp");

                    // Only one operator group matches for a given predicate; the later lookups
                    // keep the earlier value when their group is absent.
                    op = GetGroupValue(m, "likeOp")    ?? op;
                    op = GetGroupValue(m, "betweenOp") ?? op;
                    op = GetGroupValue(m, "nullOp")    ?? op;

                    pname     = GetGroupValue(m,"property");
                    rval      =  GetGroupValue(m,"rval");

                    resOp    = GetGroupValue(m,"resExprOp");
                    resVal   = GetGroupValue(m, "resExprVal");
                    resName   = GetGroupValue(m, "resProperty");

                    if ( m.Groups["parameter"].Success )
                        rval = "?";

                    // These next match statements should take the group to the bottom of the chain and look at the
                    // subgroups
                    if ( m.Groups["between"].Success )
                    {
                        node = new WhereClauseEx();
                        int idx = 0;
                        // BETWEEN a AND b is rewritten as an inclusive pair of comparisons and
                        // parsed as a subgroup. For example, Qty BETWEEN 1 AND 5 becomes (Qty >= 1
                        // AND Qty <= 5).
                        string fakeClause = string.Format((m.Groups["betweenOp"].Value.ToUpperInvariant().Contains("NOT") ? "NOT " : "") + "({0} >= {1} AND {0} <= {2})",m.Groups["lval"].Value, m.Groups["beginExp"].Value, m.Groups["endExp"].Value);
                        // Between goes from A to B, inclusive.
                        node.PopulateGroup(fakeClause, ref idx, args, ref  argsIndex);
                    }
                    else if ( m.Groups["openparens"].Success )
                    {
                        node = new WhereClauseEx();
                        // Recursion consumes tokens up to the matching ')' and then returns here
                        // with index past it.
                        node.PopulateGroup(clauses, ref index, args, ref argsIndex);
                    }
                    else if ( m.Groups["closeparens"].Success )
                    {
                        // A ')' at the top level also just ends parsing, and the rest of the text
                        // is ignored.
                        return; // leave the Group, talk to yourself...
                    }
                    else if (m.Groups["error"].Success)
                    {
                        string errorString = string.Format(Resources.INVALID_WHERE, clauses);
                        throw new FormatException(errorString);
                    }
                    else
                    {
                        node = new WhereClauseEx(m, args, ref argsIndex);
                    }
                }

                if ( node != null )
                {
                    // NOTE: Watch this operation it can throw an exception.
                    node.setOperand( lastLogOp );

                    node.PropertyName = pname == null ? null : pname.Trim();
                    node.RVal = rval == null ? null : rval.Trim();
                    node.ExprOp = op == null ? null : op.Trim().ToUpperInvariant();
                    node._negate = m.Groups["negate"].Success;

                    _subgroup.Add( node );

                    // Reset the per-predicate values so that values captured for one node do not
                    // carry over into the next.
                    op = null;
                    RVal = null;
                    rval = null;
                    pname = null;
                    lastLogOp = "";
                }
            }
        }

        private static string GetGroupValue(Match match, string groupName)
        {
            return match.Groups[groupName].Success ? match.Groups[groupName].Value : null;
        }

        public string PropertyName
        {
            get;
            private set;
        }

        public string ResultProperty
        {
            get;
            private set;
        }

        public bool PropertyPerists
        {
            get;
            private set;
        }

        public string RVal
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the right operand as text for inlining: a '?' resolves to the first argument,
        /// and a bool column maps "1" to True and anything else to False.
        /// </summary>
        private string linqRval(Type t)
        {
            string literalVal = RVal;
            if (!string.IsNullOrEmpty(RVal) && RVal.Equals("?"))
            {
                if (_args[0].GetType().IsEnum)
                {
                    Type tempType = Enum.GetUnderlyingType(_args[0].GetType());
                    literalVal = System.Convert.ChangeType(_args[0], tempType).ToString();
                }
                else
                    literalVal = _args[0].ToString();                
            }

            if (typeof(bool) == t)
            {
                literalVal = literalVal == "1" ? bool.TrueString : bool.FalseString;
            }
            return literalVal ?? string.Empty;
        }

        private ObservableDSOCollection GetSchemaCollection(string className)
        {
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(SourceUri, "LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "GetSchemaCollection", new object[] {className, typeof(CoreFieldDescriptor).FullName, Thread.CurrentThread.CurrentUICulture.ToString()});
            return result?.OperationResult as ObservableDSOCollection;
        }

        /// <summary>
        /// Builds the LINQ text and argument list once and caches them. Later calls reuse them,
        /// even when a different type name is passed.
        /// </summary>
        private void PrepStatement(string TypeName)
        {
            if (_readyStatement != null) // if we have already prepared the statement
                return; // don't prepare it argain...

            // collect a dictionary so the query can determine
            // if the property for the where clause is a string.
            // string behaves itself differently from other
            // classes in linQ searches, since its reference.
            Dictionary<string, Type> propertyTypes = new Dictionary<string, Type>();

            // get property types for Calculated fields!
            using (ObservableDSOCollection fdsList = GetSchemaCollection(TypeName))
            {
                if (fdsList != null)
                {
                    fdsList.ManageContainers = false;

                    foreach (CoreFieldDescriptor fd in 
                        fdsList.Select(
                            (o) => 
                            {
                                return (CoreFieldDescriptor)o.ToDataServiceObject();
                            }))
                    {
                        string lowerfdName = fd.FieldName.ToLowerInvariant();

                        // Only persistent fields are mapped. The first descriptor for a
                        // lower-cased name wins.
                        if ( fd.PersistentProperty != null && !propertyTypes.ContainsKey(lowerfdName) )
                            propertyTypes.Add(lowerfdName,fd.PersistentProperty.DataType);
                    }
                }
            }

            string statement = "";

            // Slot @0 is null for the null guard, and slot @1 is reserved for a comparison mode,
            // so bound '?' arguments start at @2.
            List<object> args = new List<object>{null, StringComparison.InvariantCultureIgnoreCase};
            // Get the Linq Statement
            LinQClause(out statement, args, propertyTypes);
            _readyStatement = statement;
            _readyArgs = args.ToArray();
        }

        /// <summary>
        /// The derivation tree is fetched from the server once and cached. When the server returns
        /// nothing, only CriteriaType itself matches.
        /// </summary>
        public bool ProcessType( string typeFullName )
        {
            if ( _derivedTypes != null )
                return _derivedTypes.Contains( typeFullName );

            // If _derivedTypes end up being null then service does not recognize the type, possibly not up to date.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(ITypeManager).FullName, "FindDerivationTree", new object[] { CriteriaType, false /* non-derived types are not a match */, true /* intermediate types listed */, true /* other names client is oblivious to */});

            // when the server does not recognise a type at all, fall back to the criteria type itself.
            _derivedTypes = result?.OperationResult as string[] ?? new[] { CriteriaType };

            return _derivedTypes.Contains(typeFullName);
        }

        public string CriteriaType
        {
            get;
            set;
        }
        
        /// <summary>
        /// An empty clause accepts every object. Otherwise the object is wrapped in a one-element
        /// queryable so the dynamic predicate can be evaluated against it.
        /// </summary>
        public bool Passes(CoreDSO cdso)
        {
            if (clauseEmpty)
                return true;

            // if we are not a type of criteria type, return true, assume we are covered
            // in some other clause.            
            PrepStatement(cdso.TypeFullName);

            // this shouldn't really be possible, it really does represent an Exception
            // because PrepStatement individually parses the statement into tokens, 
            // validating the members of the where clause.
            // So this caters for a possible internal error condition which would 
            // be that the query for the model used a member that ultimately was not 
            // understood in the LinQ query.
            if (_readyStatement == null)
            {                
                return true;
            }
            else
            {
                CoreDSO[] singledso = new [] { cdso };
                var results = (singledso).AsEnumerable().AsQueryable();

                return results.Where(_readyStatement, _readyArgs).Any();
            }
        }

        public bool Passes(DataServiceObject dso)
        {
            if (clauseEmpty)
                return true;

            PrepStatement(dso.TypeFullName);
            if (_readyStatement == null)
            {
                return true;
            }
            else
            {
                DataServiceObject[] singlecdso = new[] { dso };
                var results = (singlecdso).AsEnumerable().AsQueryable();

                return results.Where(_readyStatement, _readyArgs).Any();
            }
        }

        /// <summary>
        /// Removes from oc every item that fails the filter, using property types gathered by
        /// reflection from all types found in the flattened container tree. Any exception leaves
        /// the collection unfiltered.
        /// </summary>
        public void ProcessObservableCollection(ObservableDSOCollection oc)
        {
            try
            {
                if ( clauseEmpty || oc == null || !oc.Any() )
                    return;

                string m = "";
                List<object> args = new List<object>{null, StringComparison.InvariantCultureIgnoreCase};
                Dictionary<string, Type> propertyTypes = new Dictionary<string, Type>();

                var flattened = oc.RecursiveSearch( (c) => c.Container );

                string[] ocTypes = (from items in flattened
                                    where !string.IsNullOrEmpty(items.TypeFullName)
                                    select items.TypeFullName).ToArray();

                foreach ( PropertyInfo pi in ocTypes.Select((typestring) => TypeManager.Instance[typestring]).Where((t) => t != null).SelectMany((t) => t.GetProperties().Where((pi) => !propertyTypes.ContainsKey(pi.Name.ToLowerInvariant()))) )
                {
                    propertyTypes.Add(pi.Name.ToLowerInvariant(), pi.PropertyType);
                }

                // Get the Linq Statement
                LinQClause(out m, args, propertyTypes);

                // Results are materialised with ToArray before any removal, so the collection is
                // not modified while the query is still enumerating it.
                var results = (oc).AsEnumerable().AsQueryable().Where("not " + m, args.ToArray()).ToArray();

                foreach( CoreDSO c in results )
                {
                    oc.Remove(c);
                }
            }
            catch ( Exception )
            {
                // Did not work, no filtering
            }
        }

        private string ExprOp
        {
            get;
            set;
        }

        private string ResExprOp
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a case-insensitive string test: both sides are upper-cased invariantly, and a
        /// null property is treated as "". For example, = 'ab%' becomes ...StartsWith("AB") = true,
        /// and &lt;&gt; inverts it with = false.
        /// </summary>
        private string linqStringFormat(Type t)
        {
            // Often in C# '=' or equals is used for equality
            string linqMethod = "Equals";
            string linqRhs    = "true";
            string linqExpr   = "=";

            // Now we override the default conditions if we see an exprop
            // like "%some strin" which means endsWith
            if ( linqRval(t).StartsWith("%")  )
            {
                linqMethod = linqRval(t).EndsWith("%") ? "Contains" : "EndsWith";
            }
            else if ( linqRval(t).EndsWith("%") )
            {
                linqMethod = "StartsWith";
            }

            // Wildly less flexible than SQL
            // The opposites to this always return true, since we handle null.
            switch ( ExprOp )
            {
            case "<>":
            case "!=":
            case "NOT LIKE":
            case "IS NOT NULL":
                linqRhs = "false";
                break; // just to be safe...
            case "<=":
                linqMethod = "CompareTo";
                linqRhs = "0";
                linqExpr = "<=";
                break;// linq expression limitation like opposites return true, since we handle null.
            case "<":
                linqMethod = "CompareTo";
                linqRhs = "0";
                linqExpr = "<";
                break;
            case ">=":
                linqMethod = "CompareTo";
                linqRhs    = "0";
                linqExpr = ">=";
                break;
            case ">":
                linqMethod = "CompareTo";
                linqRhs    = "0";
                linqExpr = ">";
                break;
            }
            // Covert First argument into a null string and then do our comparison
            return string.Format ( "string(iif({{0}} = @0, \"\", {{0}})).ToUpperInvariant().{0}(\"{{1}}\".ToUpperInvariant()) {1} {2}", linqMethod, linqExpr, linqRhs);
        }

        public delegate bool DoesPropertyPersist(string propName);

        /// <summary>
        /// Records through dpp whether each node's property persists. The result is true only when
        /// every node with a property name reports true; any empty name counts as true.
        /// </summary>
        public bool SetPropertyAttribute( DoesPropertyPersist dpp)
        {
            bool ret = true;

            if ( !String.IsNullOrEmpty(this.PropertyName) )
            {                
                ret = this.PropertyPerists = dpp(this.PropertyName);
            }

            if ( this._subgroup != null)
            {
                ret = ret && _subgroup.All( (wc) => wc.SetPropertyAttribute ( dpp ));
            }

            return ret;
        }

        protected void setOperand( string op)
        {
            this._operand = WhereClause.LogOperator(op);         
        }

        /// <summary>
        /// Leaf constructor: stores the predicate text, prefixed with "NOT " when negated, and
        /// takes one argument from args for every '?' outside a quoted literal in that text.
        /// argsIndex then moves past them.
        /// Throws when args holds too few entries.
        /// </summary>
        protected WhereClauseEx ( Match clause, object[] args, ref int argsIndex) 
        {
            if (clause.Groups["negate"].Success)
            {
                _clause = "NOT ";
            }
            _clause += clause.Groups["predicate"].Value;
            _subgroup = null;
            int count = 0;
            int iPos = _clause.IndexOf('?', 0);
            while (iPos >= 0)
            {
                if (_clause.Take(iPos).Count((ch) => ch == '\'') % 2 == 0)
                    count++;
                iPos = _clause.IndexOf('?', iPos + 1);
            }
            if (count > 0)
            {
                _args = new object[count];
                for (int i = 0; i < count; i++)
                {
                    _args[i] = args[argsIndex + i];
                }
            }
            argsIndex += count;
        }
    }
}
