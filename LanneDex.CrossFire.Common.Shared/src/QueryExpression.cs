using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Linq;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// A query on a primary type: a list of criteria (with "(" and ")" group items and And/Or
    /// connectors) from which the where clause and its arguments are built, which is evaluated
    /// against a property bag, and which is stored as XML.
    /// </summary>
    [Serializable]
    public class QueryExpression : DataFetcherReference, IExpressionValue, ICloneable
    {
        /// <summary>
        /// The values of one object, by property name, that a query is evaluated against.
        /// </summary>
        public interface IPropertyBag
        {
            /// <summary>
            /// The full name of the type whose values the bag holds.
            /// </summary>
            string PropertyBagName { get; }

            object GetValue(string propertyName);
        }

        private const string XmlElementName = "QueryExpression";

        private List<CriteriaExpression> _criteria = new List<CriteriaExpression>();
        [NonSerialized]
        private WhereClauseBuilder _whereClause;
        private string _fixedWhereClause;
        private object[] _fixedWhereArgs;

        public QueryExpression()
        {
        }

        public QueryExpression(Type primaryType, params CriteriaExpression[] criteria)
            : base(primaryType == null ? null : primaryType.FullName, null, null)
        {
            PrimaryQueryType = PrimaryObjectType;
            if (criteria != null)
            {
                _criteria.AddRange(criteria.Where(c => c != null));
            }
        }

        /// <summary>
        /// A query on a primary type holding an already built where clause (with its "?" arguments, as a
        /// collection's criteria hold them); criteria added later are joined to it with AND.
        /// </summary>
        public QueryExpression(Type primaryType, string whereClause, object[] whereArgs)
            : this(primaryType)
        {
            _fixedWhereClause = whereClause;
            _fixedWhereArgs = whereArgs;
        }

        public QueryExpression(DataDescriptor descriptor, CriteriaExpression[] criteria)
            : base(descriptor)
        {
            PrimaryQueryType = descriptor.MainTable ?? descriptor.PrimaryObjectType;
            if (criteria != null)
            {
                _criteria.AddRange(criteria.Where(c => c != null));
            }
        }

        /// <summary>
        /// A deep copy: the criteria are cloned.
        /// </summary>
        public QueryExpression(QueryExpression src)
            : base(src)
        {
            PrimaryQueryType = src.PrimaryQueryType;
            ApplyCriteriaToChildTables = src.ApplyCriteriaToChildTables;
            QueryTimeout = src.QueryTimeout;
            Name = src.Name;
            _fixedWhereClause = src._fixedWhereClause;
            _fixedWhereArgs = src._fixedWhereArgs;
            _criteria.AddRange(src._criteria.Select(c => (CriteriaExpression)c.Clone()));
        }

        /// <summary>
        /// Full name of the type the query returns.
        /// </summary>
        public string PrimaryQueryType { get; set; }

        /// <summary>
        /// The types the query returns: its primary type, when the type manager knows it.
        /// </summary>
        public Type[] QueryTypes
        {
            get
            {
                Type type = string.IsNullOrEmpty(PrimaryQueryType) ? null : LanneDex.CrossFire.Common.Core.TypeManager.Instance[PrimaryQueryType];
                return type == null ? new Type[0] : new[] { type };
            }
        }

        public string Name { get; set; }

        /// <summary>
        /// Whether the criteria also filter the rows of the child tables that are fetched with the primary rows.
        /// </summary>
        public bool ApplyCriteriaToChildTables { get; set; }

        /// <summary>
        /// The query's transaction timeout in seconds; 0 for the default.
        /// </summary>
        public int QueryTimeout { get; set; }

        public CriteriaExpression[] Criteria
        {
            get { return _criteria.ToArray(); }
            set
            {
                _criteria = value == null ? new List<CriteriaExpression>() : value.Where(c => c != null).ToList();
                ClearCache();
            }
        }

        /// <summary>
        /// True when the query holds no criterion other than group items.
        /// </summary>
        public bool IsEmpty
        {
            get { return !_criteria.Any(c => !c.GroupBegin && !c.GroupEnd); }
        }

        /// <summary>
        /// The number of criteria other than group items; with requiredOnly, of those whose value the user must give.
        /// </summary>
        public int GetCriteriaCount(bool requiredOnly)
        {
            return _criteria.Count(c => !c.GroupBegin && !c.GroupEnd && (!requiredOnly || c.Required));
        }

        public void AppendCriteria(CriteriaExpression criteria)
        {
            AppendCriteria(new[] { criteria }, false);
        }

        /// <summary>
        /// Appends a criterion; with groupExisting the criteria already held are first put between
        /// parentheses, so that the new one applies to them as a whole.
        /// </summary>
        public void AppendCriteria(CriteriaExpression criteria, bool groupExisting)
        {
            AppendCriteria(new[] { criteria }, groupExisting);
        }

        public void AppendCriteria(IEnumerable<CriteriaExpression> criteria, bool groupExisting)
        {
            if (groupExisting && _criteria.Count > 0)
            {
                _criteria.Insert(0, new CriteriaExpression(CriteriaOperator.None));
                _criteria.Add(new CriteriaExpression(false));
            }
            if (criteria != null)
            {
                _criteria.AddRange(criteria.Where(c => c != null));
            }
            ClearCache();
        }

        /// <summary>
        /// The criteria that build the where clause (copies; changing them leaves the query as it is).
        /// </summary>
        public CriteriaExpression[] GetFinalExpression()
        {
            return _criteria.Select(c => (CriteriaExpression)c.Clone()).ToArray();
        }

        /// <summary>
        /// The criteria less those for which the predicate holds.
        /// </summary>
        public static IEnumerable<CriteriaExpression> RemoveCriteria(IEnumerable<CriteriaExpression> criteria, Func<CriteriaExpression, bool> predicate)
        {
            return criteria == null ? Enumerable.Empty<CriteriaExpression>() : criteria.Where(c => !predicate(c));
        }

        /// <summary>
        /// The names of the tables that the criteria (and nested queries) name, each once.
        /// </summary>
        public IEnumerable<string> GetQueryTables(string tablePrefix)
        {
            var tables = new List<string>();
            foreach (CriteriaExpression criteria in _criteria.Where(c => !c.GroupBegin && !c.GroupEnd))
            {
                if (!string.IsNullOrEmpty(criteria.TableName))
                {
                    string table = WhereClauseBuilder.SubstituteTableName(criteria.TableName, tablePrefix);
                    if (!tables.Contains(table))
                    {
                        tables.Add(table);
                    }
                }
                var nested = criteria.Operand as QueryExpression;
                if (nested != null)
                {
                    foreach (string table in nested.GetQueryTables(WhereClauseBuilder.GetTablePrefix(criteria, tablePrefix)))
                    {
                        if (!tables.Contains(table))
                        {
                            tables.Add(table);
                        }
                    }
                }
            }
            return tables;
        }

        public WhereClauseBuilder BuildWhereClause(WhereClauseBuilder whereClause)
        {
            whereClause.BuildWhereClause(GetFinalExpression());
            if (string.IsNullOrEmpty(_fixedWhereClause))
            {
                return whereClause;
            }
            var args = new ArrayList(_fixedWhereArgs ?? new object[0]);
            if (whereClause.IsEmpty)
            {
                return new WhereClauseBuilder(_fixedWhereClause, args, true);
            }
            args.AddRange(whereClause.WhereClauseArgs);
            return new WhereClauseBuilder("(" + _fixedWhereClause + ") AND (" + whereClause.WhereClause + ")", args, true);
        }

        /// <summary>
        /// The criteria as a where clause with "?" for their values; empty (not null) for a query with no
        /// criteria, as its readers take it (067's ODBC wizard and 088's Query fill the values into the
        /// text, 072's tab tip splits it).
        /// </summary>
        public string WhereClause
        {
            get { return Builder.WhereClause ?? string.Empty; }
        }

        public ArrayList WhereArgs
        {
            get { return Builder.WhereClauseArgs; }
        }

        private WhereClauseBuilder Builder
        {
            get
            {
                if (_whereClause == null)
                {
                    _whereClause = BuildWhereClause(new WhereClauseBuilder());
                }
                return _whereClause;
            }
        }

        private void ClearCache()
        {
            _whereClause = null;
        }

        #region Validation

        /// <summary>
        /// Throws a CrossFireException when the query's primary type is not a type the type manager knows.
        /// </summary>
        public void ValidatePrimaryType()
        {
            if (QueryTypes.Length == 0)
            {
                throw new LanneDex.CrossFire.Common.Core.CrossFireException(string.Format("The query's type {0} is not known.", PrimaryQueryType));
            }
        }

        /// <summary>
        /// Throws a CrossFireException when a criterion names a type the type manager does not know.
        /// </summary>
        public void ValidateSubType()
        {
            foreach (CriteriaExpression criteria in _criteria.Where(c => !c.GroupBegin && !c.GroupEnd && !string.IsNullOrEmpty(c.CriteriaType)))
            {
                if (LanneDex.CrossFire.Common.Core.TypeManager.Instance[criteria.CriteriaType] == null)
                {
                    throw new LanneDex.CrossFire.Common.Core.CrossFireException(string.Format("The type {0} of the criterion on {1} is not known.", criteria.CriteriaType, criteria.FieldName));
                }
            }
        }

        /// <summary>
        /// Throws a CrossFireException when a query nested in a criterion (an IN query) is on a type the type
        /// manager does not know, or names one in its own criteria or nested queries.
        /// </summary>
        public void ValidateInQueriesTypes()
        {
            foreach (QueryExpression nested in _criteria.Select(c => c.Operand).OfType<QueryExpression>())
            {
                nested.ValidatePrimaryType();
                nested.ValidateSubType();
                nested.ValidateInQueriesTypes();
            }
        }

        #endregion

        #region Evaluation

        /// <summary>
        /// Evaluates the criteria against the bag's values as the where clause reads: groups
        /// first, AND before OR, the NOT connectors negating their criterion. Criteria on another
        /// type than the bag's are left out (taken as true). An empty query is true.
        /// </summary>
        public bool Evaluate(IPropertyBag bag)
        {
            if (bag == null)
            {
                return false;
            }
            int index = 0;
            return EvaluateGroup(bag, ref index);
        }

        private bool EvaluateGroup(IPropertyBag bag, ref int index)
        {
            bool anyOr = false;
            bool all = true;
            bool first = true;
            while (index < _criteria.Count)
            {
                CriteriaExpression criteria = _criteria[index++];
                if (criteria.GroupEnd)
                {
                    break;
                }
                bool value;
                if (criteria.GroupBegin)
                {
                    value = EvaluateGroup(bag, ref index);
                }
                else if (!string.IsNullOrEmpty(criteria.CriteriaType) && !string.IsNullOrEmpty(bag.PropertyBagName)
                         && criteria.CriteriaType != bag.PropertyBagName)
                {
                    value = true;
                }
                else
                {
                    value = criteria.Evaluate(bag.GetValue(criteria.FieldName));
                }
                CriteriaOperator op = criteria.CriteriaOperator;
                if (op == CriteriaOperator.Not_In || op == CriteriaOperator.And_Not_In || op == CriteriaOperator.Or_Not_In)
                {
                    value = !value;
                }
                if (!first && (op == CriteriaOperator.Or || op == CriteriaOperator.Or_Not_In))
                {
                    anyOr |= all;
                    all = value;
                }
                else
                {
                    all &= value;
                }
                first = false;
            }
            return anyOr || all;
        }

        #endregion

        #region Encoding

        /// <summary>
        /// The query as XML text: one element holding the serialized query (criteria, operands of
        /// any serializable type and nested queries) in base64.
        /// </summary>
        public static string XmlEncode(QueryExpression expression)
        {
            if (expression == null)
            {
                return null;
            }
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, expression);
                return new XElement(XmlElementName, Convert.ToBase64String(stream.ToArray())).ToString(SaveOptions.DisableFormatting);
            }
        }

        /// <summary>
        /// The query from its XML text; null for empty text.
        /// </summary>
        public static QueryExpression XmlDecode(string encodedExpression)
        {
            if (string.IsNullOrEmpty(encodedExpression))
            {
                return null;
            }
            XElement element = XElement.Parse(encodedExpression);
            if (element.Name != XmlElementName)
            {
                throw new SerializationException("Not an encoded query: " + element.Name);
            }
            using (var stream = new MemoryStream(Convert.FromBase64String(element.Value)))
            {
                return new BinaryFormatter().Deserialize(stream) as QueryExpression;
            }
        }

        /// <summary>
        /// The query's XML text as bytes.
        /// </summary>
        public static byte[] Encode(QueryExpression expression)
        {
            string xml = XmlEncode(expression);
            return xml == null ? null : Encoding.UTF8.GetBytes(xml);
        }

        /// <summary>
        /// The query from the bytes of its XML text; null when they hold none.
        /// </summary>
        public static object Decode(byte[] encodedExpression)
        {
            if (encodedExpression == null || encodedExpression.Length == 0)
            {
                return null;
            }
            try
            {
                return XmlDecode(Encoding.UTF8.GetString(encodedExpression));
            }
            catch (XmlException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
            catch (SerializationException)
            {
                return null;
            }
        }

        #endregion

        public object Clone()
        {
            return new QueryExpression(this);
        }

        public override string ToString()
        {
            return string.Join(" ", _criteria.Select(c => c.ToString()).ToArray());
        }
    }
}
