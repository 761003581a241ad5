/*
 * Represents one term of a query filter, or a bare opening or closing parenthesis, and can both
 * test values against itself in memory and supply where-clause text and arguments. A term names a
 * type (CriteriaType, TableName), a field, a QueryOperator and an Operand, and carries a
 * CriteriaOperator such as And or Or. Evaluate(object) picks an expected type through OperandType,
 * normalises the value and dispatches on the operator. When the value's type does not match, it
 * retries through Evaluate(string), which converts the text with that type's TypeConverter.
 * WhereClause and WhereClauseArgs come lazily from a cached WhereClauseBuilder, and most setters
 * drop that cache through ClearCache.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using LanneDex.CrossFire.Common.Shared.Properties;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Binary serialization keeps every field except _whereClause, so a deserialized instance
    /// starts with an empty cache and rebuilds its where clause on first access.
    /// </summary>
    [Serializable]
    public class CriteriaExpression : ICloneable
    {
        /// <summary>
        /// Holds a full type name with namespace; TableName, GetSQLTableName and ToString all read
        /// it.
        /// </summary>
        private string _criteriaType;
        private CriteriaOperator _criteriaOperator;
        private bool _groupBegin;
        private bool _groupEnd;
        private string _tableName;
        private string _fieldName;
        private QueryOperator _operator;
        /// <summary>
        /// Its expected shape depends on Operator: a DateRange or CustomDateRange for the range
        /// operators, a TimeSpan or its string form for the span operators, an enumerable for the
        /// list operators, a QueryExpression for ObjectInQuery, otherwise a single value.
        /// </summary>
        private object _operand;
        private bool _required;
        private string _promptAlias;
        private object _options;
        /// <summary>
        /// Cache of the built where clause; null means it has to be rebuilt, which ClearCache
        /// forces and the WhereClause and WhereClauseArgs getters carry out.
        /// </summary>
        [NonSerialized]
        private WhereClauseBuilder _whereClause;

        /// <summary>
        /// Constructor
        /// </summary>
        public CriteriaExpression()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="groupBegin">True if able to recognise the expression's group beginnning</param>
        public CriteriaExpression(bool groupBegin)
        {
            // true creates an opening-parenthesis marker that keeps the default CriteriaOperator;
            // false creates a closing-parenthesis marker whose operator is forced to None.
            if (groupBegin)
            {
                this.GroupBegin = true;
            }
            else
            {
                this.GroupEnd = true;
                CriteriaOperator = CriteriaOperator.None;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="criteriaOperator">The criteria operator</param>
        public CriteriaExpression(CriteriaOperator criteriaOperator) : this(true)
        {
            // The chained constructor has already marked this as a group begin, so the result is
            // an opening parenthesis that joins its group with the given operator.
            _criteriaOperator = criteriaOperator;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="criteriaOperator">The criteria operator</param>
        /// <param name="criteriaType">The criteria type</param>
        /// <param name="fieldName">The field name</param>
        /// <param name="queryOperator">The query operator</param>
        /// <param name="operand">The operand</param>
        public CriteriaExpression(CriteriaOperator criteriaOperator, Type criteriaType, string fieldName, QueryOperator queryOperator, object operand)
        {
            this.CriteriaOperator = criteriaOperator;
            // criteriaType must not be null. For Tests.MyTestClass, CriteriaType gets
            // "Tests.MyTestClass" and the stored table name "MyTestClass", and the TableName
            // getter then reports the full name because it ends with the short one.
            CriteriaType = criteriaType.FullName;
            TableName = criteriaType.Name;
            FieldName = fieldName;
            Operator = queryOperator;
            Operand = operand;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="expression">Source expression</param>
        public CriteriaExpression(CriteriaExpression expression)
        {
            // A closing-parenthesis source always yields None as the joining operator, matching
            // what the bool constructor sets for group ends.
            CriteriaOperator = (CriteriaOperator)(expression.GroupEnd ? (int)CriteriaOperator.None : (int)expression.CriteriaOperator);
            CriteriaType = expression.CriteriaType;
            TableName = expression.TableName;
            FieldName = expression.FieldName;
            Operator = expression.Operator;
            // The operand is shared by reference, not copied; Clone is the way to get copies of
            // cloneable operands. The copy starts with no cached where clause.
            Operand = expression.Operand;
            GroupBegin = expression.GroupBegin;
            GroupEnd = expression.GroupEnd;
            Required = expression.Required;
            PromptAlias = expression.PromptAlias;
            Options = expression.Options;
        }

        /// <summary>
        /// Toggles the negated form of a join operator: None and Not_In swap, And and And_Not_In
        /// swap, Or and Or_Not_In swap. Combine_And also maps to And_Not_In, so negating it twice
        /// gives And rather than Combine_And.
        /// </summary>
        public static CriteriaOperator Not(CriteriaOperator oper)
        {
            switch (oper)
            {
                case CriteriaOperator.None:
                    oper = CriteriaOperator.Not_In;
                    break;

                case CriteriaOperator.Not_In:
                    oper = CriteriaOperator.None;
                    break;

                case CriteriaOperator.And:
                case CriteriaOperator.Combine_And:
                    oper = CriteriaOperator.And_Not_In;
                    break;

                case CriteriaOperator.And_Not_In:
                    oper = CriteriaOperator.And;
                    break;

                case CriteriaOperator.Or:
                    oper = CriteriaOperator.Or_Not_In;
                    break;

                case CriteriaOperator.Or_Not_In:
                    oper = CriteriaOperator.Or;
                    break;
            }
            // Any operator not listed above is returned unchanged.
            return oper;
        }

        /// <summary>
        /// True only for the six negated query operators below; IsNULL, Equals and the other
        /// positive operators return false.
        /// </summary>
        public static bool IsNotOperator(QueryOperator oper)
        {
            if (oper == QueryOperator.NotContains ||
                oper == QueryOperator.IsNotNULL ||
                oper == QueryOperator.NotEndsWith ||
                oper == QueryOperator.NotEquals ||
                oper == QueryOperator.NotStartsWith ||
                oper == QueryOperator.ValueNotInList)
                return true;
            else
                return false;
        }

        public bool IsNotOperator()
        {
            return IsNotOperator(Operator);
        }

        public object Clone()
        {
            // MemberwiseClone copies fields by reference, including the cached where-clause
            // builder, so the clone shares it until one of its setters clears the cache.
            CriteriaExpression clone = (CriteriaExpression)this.MemberwiseClone();
            // The ICloneable test comes first because a string is both ICloneable and IEnumerable;
            // reversing the checks would turn a string operand into a list of its characters.
            if (this.Operand is ICloneable)
                clone.Operand = ((ICloneable)this.Operand).Clone();
            else if (this.Operand is IEnumerable)
            {
                // Any other enumerable becomes a new List<object> whose elements are cloned when
                // they are ICloneable and shared otherwise; the original collection type is not
                // kept, so an int[] operand comes back as a List<object>.
                IEnumerable operands = (IEnumerable)this.Operand;
                List<object> operandCopies;
                // An ICollection reports its count, which is used to presize the list.
                if (operands is ICollection)
                    operandCopies = new List<object>(((ICollection)operands).Count);
                else
                    operandCopies = new List<object>();
                foreach (object o in operands)
                    operandCopies.Add(o is ICloneable ? ((ICloneable)o).Clone() : o);
                clone.Operand = operandCopies;
            }
            return clone;
        }

        /// <summary>
        /// Gets or sets type name where this expression will be applied.
        /// </summary>
        /// <remarks>
        /// This property holds full type name with namespace
        /// </remarks>
        /// <see cref="System.Type.FullName"/>
        public string CriteriaType
        {
            get { return _criteriaType; }
            // Unlike most setters below, this one and the CriteriaOperator setter leave the cached
            // where clause in place.
            set { _criteriaType = value; }
        }

        /// <summary>
        /// Gets or sets  'And/Or/And/Not/Or/Not'
        /// </summary>
        public CriteriaOperator CriteriaOperator
        {
            get { return _criteriaOperator; }
            set { _criteriaOperator = value; }
        }

        /// <summary>
        /// Gets or sets whether the clause starts with an open paranthesis.
        /// </summary>
        public bool GroupBegin
        {
            get { return _groupBegin; }
            set
            {
                _groupBegin = value;
                // Setters that affect the where clause call ClearCache, so the next WhereClause or
                // WhereClauseArgs read rebuilds it.
                ClearCache();
            }
        }

        /// <summary>
        /// Gets or sets whether the clause ends with a close paranthesis.
        /// </summary>
        public bool GroupEnd
        {
            get { return _groupEnd; }
            set
            {
                _groupEnd = value;
                ClearCache();
            }
        }

        /// <summary>
        /// Gets or sets source table name.
        /// </summary>
        /// <remarks>
        /// For simple query object in case <code>MyTestClass</code>, it will hold 'MyTestClass'
        /// For complex queries, it will hold full type name with namespace in case 'Tests.MyTestClass'
        /// </remarks>
        /// <see cref="CriteriaType"/> property
        public string TableName
        {
            get
            {
                // We need the full type name when more than one referenced table has the same name
                if ((_tableName != null) && (CriteriaType != null) && CriteriaType.EndsWith(_tableName))
                {
                    // With CriteriaType "Tests.MyTestClass" and a stored "MyTestClass" this
                    // returns "Tests.MyTestClass", while a stored "Other" is returned as it is.
                    return CriteriaType;
                }
                return _tableName;
            }
            set
            {
                _tableName = value;
                ClearCache();
            }
        }

        /// <summary>
        /// Gets or sets the field name against which the criteria expression is evaluated.
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                _fieldName = value;
                ClearCache();
            }
        }

        /// <summary>
        /// Gets or sets the query operator  'Equals/LessThan/GreaterThan/LessThanEqualTo/GreaterThanEqualTo/NotEquals/DateOccurredBefore/DateOccursAfter/DateInRange/Contains/DoesNotContain/StartsWith/EndsWith'
        /// </summary>
        public QueryOperator Operator
        {
            get { return _operator; }
            set
            {
                _operator = value;
                ClearCache();
            }
        }

        /// <summary>
        /// Gets or sets the value(s) against which the Criteria Expression is to be evaluted
        /// </summary>
        public object Operand
        {
            get { return _operand; }
            set
            {
                _operand = value;
                ClearCache();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the criteria expression has to be made available to the user as a filter.
        /// </summary>
        /// <remarks>
        /// The client operator can choose various criteria expressions grouped under the heading of, 'combo-defined filters'.
        /// Example : for a time window expression whose Required == true, they will be able to select from
        /// the following : 'Past 30 min', 'Past hour', 'Since Midnight' etc.
        /// </remarks>
        /// <value><c>true</c> if required; otherwise, <c>false</c>.</value>
        public bool Required
        {
            get { return _required; }
            set
            {
                _required = value;
                ClearCache();
            }
        }

        /// <summary>
        /// Gets or sets the prompt alias.
        /// </summary>
        /// <value>The prompt alias.</value>
        /// <remarks>
        /// This is a display item for this expression and hence will not be persisted in the db
        /// </remarks>
        public string PromptAlias
        {
            get { return _promptAlias; }
            set
            {
                _promptAlias = value;
                ClearCache();
            }
        }

        /// <summary>
        /// Gets or sets the options.
        /// </summary>
        /// <value>The options.</value>
        public object Options
        {
            get { return _options; }
            set
            {
                _options = value;
                ClearCache();
            }
        }

        /// <summary>
        /// WhereClause
        /// </summary>
        [XmlIgnore]
        public string WhereClause
        {
            get
            {
                // Built on first access and reused until a setter clears it.
                if (_whereClause == null)
                {
                    BuildWhereClause();
                }
                return _whereClause.WhereClause;
            }
        }

        /// <summary>
        /// WhereClauseArgs
        /// </summary>
        [XmlIgnore]
        public ArrayList WhereClauseArgs
        {
            get
            {
                ArrayList arrayList = null;
                if (_whereClause == null)
                {
                    BuildWhereClause();
                }
                arrayList = _whereClause.WhereClauseArgs;
                // For DateInRange the cache is dropped after the arguments are read, so every read
                // of WhereClauseArgs with this operator builds a new where clause instead of
                // reusing the previous one.
                if (Operator == QueryOperator.DateInRange)
                {
                    ClearCache();
                }
                return arrayList;
            }
        }

        /// <summary>
        /// Override ToString method
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            string returnValue = string.Empty;

            // Group markers print only a parenthesis resource; every other expression prints type,
            // field, operator and value through the QueryExpression_Criteria format.
            if (GroupBegin)
            {
                returnValue = Resources.QueryExpression_LeftParenthesis;
            }
            else
            {
                if (GroupEnd)
                {
                    returnValue = Resources.QueryExpression_RightParenthesis;
                }
                else
                {
                    Type classType = DataUtilities.FindTypeByName(CriteriaType);
                    // If the type name cannot be resolved, the raw CriteriaType and FieldName
                    // strings are shown instead of translated names.
                    string criteria = classType != null ? CoreUtilities.GetTranslatedNameFromType(classType) : CriteriaType;
                    string field = classType != null ? CoreUtilities.GetTranslatedStringFromResourceId(classType, FieldName) : FieldName;
                    string value = Operand != null ? Operand.ToString() : Resources.QueryExpression_UndefinedValue;

                    // Null tests have no operand to show, so the value part is blanked; in other
                    // cases a null operand shows the undefined-value resource.
                    if ((Operator == QueryOperator.IsNULL) || (Operator == QueryOperator.IsNotNULL))
                    {
                        value = string.Empty;
                    }
                    else if (Operand is DateTime)
                    {
                        DateTime dt = (DateTime)Operand;
                        // Only UTC dates are shifted to local time for display; local and
                        // unspecified dates are printed as they are.
                        if (dt.Kind == DateTimeKind.Utc)
                        {
                            value = dt.ToLocalTime().ToString();
                        }
                    }

                    // The operator's display text is looked up under a resource id built from the
                    // enum type name and value, for example "QueryOperator_Equals".
                    returnValue = string.Format(Resources.QueryExpression_Criteria, criteria, field, CoreUtilities.GetTranslatedStringFromResourceId(typeof(QueryOperator), typeof(QueryOperator).Name + "_" + Operator.ToString()), value);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Determines if value fulfills criteria
        /// </summary>
        /// <param name="value">Value to compare</param>
        /// <returns>True if condition is fulfilled</returns>
        public bool Evaluate(object value)
        {
            // With no operand OperandType is null and the expression places no constraint, so the
            // result stays true; once a type is known, a null value fails.
            bool isConditionTrue = true;
            Type type = OperandType;
            if (type != null)
            {
                isConditionTrue = false;
                if (value != null)
                {
                    // A string meant for a runtime enum becomes its constant; a regular enum is
                    // reduced to its underlying integer, so an int-backed enum value can match an
                    // Int32 operand.
                    if (RuntimeEnum.IsRuntimeEnum(type) && value is string)
                    {
                        value = RuntimeEnum.CreateConstant(type, (string)value);
                    }
                    else if (value is Enum)
                    {
                        value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                    }

                    if (type == typeof(QueryObjectKey))
                    {
                        // Key operands go to CompareWithKey, which treats NotEquals as negation
                        // and every other operator as equality.
                        isConditionTrue = CompareWithKey(Operand as QueryObjectKey, Operator, value);
                    }
                    else if ((Operator == QueryOperator.ObjectInQuery))
                    {
                        var queryExpression = Operand as QueryExpression;
                        if (queryExpression != null)
                        {
                            // A value that is not a property bag is passed on as null.
                            isConditionTrue = queryExpression.Evaluate(value as QueryExpression.IPropertyBag);
                        }
                    }
                    else
                    {
                        // The types must match exactly; a subclass or a different numeric type
                        // falls through to the string retry below.
                        if (value != null && value.GetType() == type)
                        {
                            object operand = Operand;
                            // Lower-casing both sides when the operand is a string makes Equals,
                            // Contains, StartsWith, EndsWith and the ordering comparisons
                            // case-insensitive; other operand types are compared as they are.
                            if (operand is string)
                            {
                                //case insensitive query
                                value = value.ToString().ToLower();
                                operand = operand.ToString().ToLower();
                            }
                            else if (value is RuntimeEnum)
                            {
                                var tmp = ((RuntimeEnum)value);
                                int iEnumValue;
                                // A runtime enum whose text is a number is rebuilt through its
                                // parameterless constructor, named after the matching member of
                                // its enum type, so it compares by name rather than by number.
                                if (int.TryParse(tmp.ToString(), out iEnumValue))
                                {
                                    tmp = (RuntimeEnum)tmp.GetType().GetConstructor(new Type[] { })?.Invoke(null);
                                    if (tmp != null)
                                    {
                                        tmp.Name = Enum.Parse(tmp.GetEnumType(), iEnumValue.ToString()).ToString();
                                        value = tmp;
                                    }
                                }
                            }

                            switch (Operator)
                            {
                                case QueryOperator.DateInRange:
                                case QueryOperator.DateInCustomRange:
                                    {
                                        // A predefined DateRange is first turned into a
                                        // CustomDateRange through the explicit conversion; any
                                        // other operand must already be a CustomDateRange.
                                        CustomDateRange dateRange = Operand is DateRange ? (CustomDateRange)(DateRange)Operand : (CustomDateRange)Operand;
                                        isConditionTrue = dateRange.Evaluate((DateTime)value);
                                    }
                                    break;
                                case QueryOperator.DateInTimeSpan:
                                    {
                                        DateTime start = DateTime.UtcNow;
                                        TimeSpan ts = Operand is TimeSpan ? (TimeSpan)Operand : TimeSpan.Parse(Operand as string);
                                        DateTime end = start + ts;
                                        // CustomDateRange orders its two ends, so a negative span
                                        // also works: -1 hour gives the range from one hour ago up
                                        // to now, and +1 hour gives now up to one hour ahead.
                                        CustomDateRange dateRange = new CustomDateRange(start, end);
                                        isConditionTrue = dateRange.Evaluate((DateTime)value);
                                    }
                                    break;
                                case QueryOperator.DateOccurredBefore:
                                case QueryOperator.DateOccursAfter:
                                    {
                                        // Both measure from UtcNow: with a 2-hour span,
                                        // DateOccurredBefore holds for values at or before two
                                        // hours ago, and DateOccursAfter for values at or after
                                        // two hours from now.
                                        bool before = Operator == QueryOperator.DateOccurredBefore;
                                        DateTime end = DateTime.UtcNow;
                                        TimeSpan ts = Operand is TimeSpan ? (TimeSpan)Operand : TimeSpan.Parse(Operand as string);
                                        if (before)
                                        {
                                            end -= ts;
                                            isConditionTrue = ((DateTime)value <= end);
                                        }
                                        else
                                        {
                                            end += ts;
                                            isConditionTrue = ((DateTime)value >= end);
                                        }
                                    }
                                    break;
                                case QueryOperator.ValueInList:
                                case QueryOperator.ValueNotInList:
                                    // The result starts at the no-match outcome, true for
                                    // ValueNotInList and false for ValueInList, and a single match
                                    // flips it; a non-enumerable operand leaves the starting
                                    // value.
                                    bool isInList = (Operator == QueryOperator.ValueNotInList); // init value
                                    isConditionTrue = isInList;
                                    if (Operand is IEnumerable)
                                    {
                                        foreach (object o in (IEnumerable)Operand)
                                        {
                                            // Key elements are matched through CompareWithKey and
                                            // all other elements by their text, ignoring case; for
                                            // operand ["A", "b"] and value "B", ValueInList yields
                                            // true and ValueNotInList false.
                                            if (o is QueryObjectKey ? CompareWithKey(o as QueryObjectKey, QueryOperator.Equals, value) : string.Compare(o.ToString(), value.ToString(), true) == 0)
                                            {
                                                isConditionTrue = !isInList;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case QueryOperator.Contains:
                                    isConditionTrue = value.ToString().Contains(operand.ToString());
                                    break;
                                case QueryOperator.NotContains:
                                    isConditionTrue = !value.ToString().Contains(operand.ToString());
                                    break;
                                case QueryOperator.EndsWith:
                                    isConditionTrue = value.ToString().EndsWith(operand.ToString());
                                    break;
                                case QueryOperator.NotEndsWith:
                                    isConditionTrue = !value.ToString().EndsWith(operand.ToString());
                                    break;
                                case QueryOperator.Equals:
                                    // Equals and NotEquals use Object.Equals, so boxed values of
                                    // the same type compare by value.
                                    isConditionTrue = Object.Equals(value, operand);
                                    break;
                                case QueryOperator.GreaterThan:
                                    // The ordering operators rely on Comparer.Default, which
                                    // expects the values to implement IComparable.
                                    isConditionTrue = Comparer.Default.Compare(value, operand) > 0;
                                    break;
                                case QueryOperator.GreaterThanEqual:
                                    isConditionTrue = Comparer.Default.Compare(value, operand) >= 0;
                                    break;
                                case QueryOperator.LessThan:
                                    isConditionTrue = Comparer.Default.Compare(value, operand) < 0;
                                    break;
                                case QueryOperator.LessThanEqual:
                                    isConditionTrue = Comparer.Default.Compare(value, operand) <= 0;
                                    break;
                                case QueryOperator.NotEquals:
                                    isConditionTrue = !Object.Equals(value, operand);
                                    break;
                                case QueryOperator.StartsWith:
                                    isConditionTrue = value.ToString().StartsWith(operand.ToString());
                                    break;
                                case QueryOperator.NotStartsWith:
                                    isConditionTrue = !value.ToString().StartsWith(operand.ToString());
                                    break;
                            }
                        }
                        else
                        {
                            // A value of another type is turned into text and reconverted to the
                            // operand's type by Evaluate(string); for an Int32 operand 5 and a
                            // long value 5, the text "5" becomes Int32 5 and Equals succeeds.
                            if (value != null)
                            {
                                //try with string            
                                isConditionTrue = Evaluate(value.ToString());
                            }
                        }
                    }
                }
            }
            return isConditionTrue;
        }

        /// <summary>
        /// Compares a value with a key according to the key's QueryType: Type compares the value's
        /// text with ClassType, Index compares with the index, GUID compares text with the Guid.
        /// </summary>
        private bool CompareWithKey(QueryObjectKey operand, QueryOperator queryOperator, object value)
        {
            // Two nulls count as equal and a single null as unequal; a QueryType not handled below
            // also leaves false, before any NotEquals inversion.
            bool returnValue = (operand == null) && (value == null);
            if (value != null && operand != null)
            {
                switch (operand.QueryType)
                {
                    case QueryObjectType.Type:
                        returnValue = (value.ToString() == operand.ClassType);
                        break;
                    case QueryObjectType.Index:
                        if (value is ObjectKey)
                        {
                            var key = value as ObjectKey;
                            // An ObjectKey matches only when its first value, cast to int, equals
                            // Index and its TypeFullName equals ClassType.
                            returnValue = operand.Index == (int)key.Values[0];
                            returnValue = returnValue && operand.ClassType == key.TypeFullName;
                        }
                        else
                        {
                            // Any other value is compared by text, so both the string "42" and the
                            // int 42 match Index 42.
                            returnValue = (operand.Index.ToString() == value.ToString());
                        }
                        break;
                    case QueryObjectType.GUID:
                        returnValue = (value.ToString().Equals(operand.Guid.ToString()));
                        break;
                }
            }
            if (queryOperator == QueryOperator.NotEquals)
            {
                returnValue = !returnValue;
            }
            return returnValue;
        }

        /// <summary>
        /// Converts text to OperandType with that type's TypeConverter and evaluates the result; if
        /// the converter cannot read strings, the result is false. QueryObjectKey, whose converter
        /// accepts only QueryObjectKey and Guid sources, therefore never matches through this path.
        /// </summary>
        public bool Evaluate(string value)
        {
            bool isConditionTrue = true;
            Type type = OperandType;
            if (type != null)
            {
                isConditionTrue = false;
                if (value != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(type);
                    if (converter.CanConvertFrom(typeof(string)))
                    {
                        object target = converter.ConvertFrom(value);
                        isConditionTrue = Evaluate(target);
                    }
                }
            }
            return isConditionTrue;
        }

        /// <summary>
        /// Returns the text after the last dot of CriteriaType, e.g. "MyTestClass" for
        /// "Tests.MyTestClass", or the whole name when it has no dot; an empty string comes back
        /// when TableName is null or empty.
        /// </summary>
        public string GetSQLTableName()
        {
            string sqlTableName = "";
            if (TableName != null && !TableName.Equals(""))
            {
                // CriteriaType must be set whenever TableName is. It is read here instead of
                // TableName because the TableName getter may return the full name.
                sqlTableName = CriteriaType.Substring(CriteriaType.LastIndexOf('.') + 1);
            }
            return sqlTableName;
        }

        /// <summary>
        /// Decides which type a value is evaluated as; null means there is no operand, which
        /// Evaluate treats as no constraint.
        /// </summary>
        private Type OperandType
        {
            get
            {
                Type type = null; // it means unknown type to evaluate against
                if (Operand != null)
                {
                    switch (Operator)
                    {
                        case QueryOperator.DateInRange:
                        case QueryOperator.DateInCustomRange:
                        case QueryOperator.DateInTimeSpan:
                        case QueryOperator.DateOccurredBefore:
                        case QueryOperator.DateOccursAfter:
                            type = typeof(DateTime);
                            break;
                        case QueryOperator.ValueInList:
                        case QueryOperator.ValueNotInList:
                            // List operators compare as Int32 or Guid only when the operand itself
                            // is one; an operand that is a list falls back to string, so list
                            // elements are matched by text.
                            if (Operand is Int32 || Operand is Guid)
                            {
                                type = Operand.GetType();
                            }
                            else
                            {
                                type = typeof(string);
                            }
                            break;
                        case QueryOperator.ObjectInQuery:
                            type = typeof(QueryExpression.IPropertyBag);
                            break;
                        default:
                            // Every other operator uses the operand's own runtime type, which
                            // Evaluate then requires the value to match exactly.
                            type = Operand.GetType();
                            break;
                    }
                }
                return type;
            }
        }

        /// <summary>
        /// Dropping the builder makes the next WhereClause or WhereClauseArgs read rebuild it from
        /// the current property values.
        /// </summary>
        private void ClearCache()
        {
            _whereClause = null;
        }

        private void BuildWhereClause()
        {
            _whereClause = new WhereClauseBuilder();
            // The builder is given this expression, and its return value replaces the cached
            // builder, so whatever it returns is what WhereClause and WhereClauseArgs read.
            _whereClause = _whereClause.BuildWhereClause(this);
        }
    }
}
