/*
 * Tests `QueryExpression`, which holds a flat sequence of `CriteriaExpression` items. Each
 * comparison carries the connector that joins it to what comes before, a connector-only item opens
 * a parenthesised group, and `new CriteriaExpression(false)` closes it. The same sequence is
 * rendered to a where clause with `?` placeholders and matching `WhereArgs`, evaluated in memory
 * against an `IPropertyBag`, and extended by `AppendCriteria`. It is also serialized to XML and to
 * bytes and decoded again. `Normalize` collapses spacing, so the clause assertions check only
 * tokens and order.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace Core.Tests
{
    /// <summary>A persistent type as the queries name them.</summary>
    public class Badge
    {
        public string Name { get; set; }

        public int Number { get; set; }
    }

    public class QueryExpressionTests
    {
        /// <summary>
        /// Stands in for a stored object: `Evaluate` reads its values through `GetValue`, and its
        /// bag name is `Badge`'s full name, the same type the criteria are built with.
        /// </summary>
        private class Bag : QueryExpression.IPropertyBag
        {
            private readonly Dictionary<string, object> _values;

            public Bag(string name, int number)
            {
                // Only `Name` and `Number` exist, so a criterion on any other property would make
                // `GetValue` throw `KeyNotFoundException` instead of evaluating.
                _values = new Dictionary<string, object> { { "Name", name }, { "Number", number } };
            }

            public string PropertyBagName
            {
                get { return typeof(Badge).FullName; }
            }

            public object GetValue(string propertyName)
            {
                return _values[propertyName];
            }
        }

        // Name = 'Door 1' AND (Number > 5 OR Number < 2)
        private static QueryExpression DoorQuery()
        {
            // The first comparison uses `None` because nothing precedes it. The `And`-only item
            // opens the group and joins it to `Name`. The first comparison inside the group is
            // `None` again, and the `false` item closes the group.
            return new QueryExpression(typeof(Badge),
                new CriteriaExpression(CriteriaOperator.None, typeof(Badge), "Name", QueryOperator.Equals, "Door 1"),
                new CriteriaExpression(CriteriaOperator.And),
                new CriteriaExpression(CriteriaOperator.None, typeof(Badge), "Number", QueryOperator.GreaterThan, 5),
                new CriteriaExpression(CriteriaOperator.Or, typeof(Badge), "Number", QueryOperator.LessThan, 2),
                new CriteriaExpression(false));
        }

        [Fact]
        public void WhereClause_JoinsTheCriteriaInOrder_WithTheirValuesAsArguments()
        {
            QueryExpression query = DoorQuery();

            // the server's dialect: each comparison also excludes NULL, joined by COMBINEAND
            Assert.Equal("Badge.Name = ? COMBINEAND Badge.Name IS NOT NULL AND ( Badge.Number > ? COMBINEAND Badge.Number IS NOT NULL OR Badge.Number < ? COMBINEAND Badge.Number IS NOT NULL ) ",
                Normalize(query.WhereClause));
            // There is one argument per `?` placeholder, in criterion order: the name, then 5,
            // then 2.
            Assert.Equal(new object[] { "Door 1", 5, 2 }, query.WhereArgs.Cast<object>().ToArray());
            Assert.Equal(typeof(Badge).FullName, query.PrimaryQueryType);
        }

        [Fact]
        public void Evaluate_FollowsTheGroupsAndConnectors()
        {
            QueryExpression query = DoorQuery();

            // "Door 1" matches the name, and 1 < 2 satisfies the group, so the result is true.
            Assert.True(query.Evaluate(new Bag("Door 1", 1)));
            // The lower-case "door 1" still matches, so string equality in `Evaluate` ignores
            // case; 7 > 5 satisfies the group.
            Assert.True(query.Evaluate(new Bag("door 1", 7)));
            // 3 is neither > 5 nor < 2, so the group is false and the AND fails.
            Assert.False(query.Evaluate(new Bag("Door 1", 3)));
            // The name fails, so the AND is false whatever `Number` holds.
            Assert.False(query.Evaluate(new Bag("Door 2", 1)));
        }

        [Fact]
        public void Evaluate_TakesAndBeforeOr()
        {
            // Name = 'A' OR Number = 1 AND Number = 2 reads as Name = 'A' OR (Number = 1 AND Number = 2)
            var query = new QueryExpression(typeof(Badge),
                new CriteriaExpression(CriteriaOperator.None, typeof(Badge), "Name", QueryOperator.Equals, "A"),
                new CriteriaExpression(CriteriaOperator.Or, typeof(Badge), "Number", QueryOperator.Equals, 1),
                new CriteriaExpression(CriteriaOperator.And, typeof(Badge), "Number", QueryOperator.Equals, 2));

            // ("A", 1) gives true OR (true AND false), which is true. Read left to right it would
            // be (true OR true) AND false, which is false, so this case tells the two readings
            // apart.
            Assert.True(query.Evaluate(new Bag("A", 1)));
            Assert.False(query.Evaluate(new Bag("B", 1)));
        }

        [Fact]
        public void AppendCriteria_GroupingTheExisting_AppliesTheNewCriterionToThemAsAWhole()
        {
            var query = new QueryExpression(typeof(Badge),
                new CriteriaExpression(CriteriaOperator.None, typeof(Badge), "Name", QueryOperator.Equals, "A"),
                new CriteriaExpression(CriteriaOperator.Or, typeof(Badge), "Number", QueryOperator.Equals, 1));
            // Copies `query`, and the two appends below are then shown to act on each copy
            // separately, since the two results differ.
            var grouped = new QueryExpression(query);

            // Without grouping, the new AND binds only to the last comparison: A OR (1 AND 2),
            // which is true for ("A", 1).
            query.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Badge), "Number", QueryOperator.Equals, 2));
            // With grouping, the existing criteria are wrapped first: (A OR 1) AND 2, which is
            // false for ("A", 1).
            grouped.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Badge), "Number", QueryOperator.Equals, 2), true);

            Assert.True(query.Evaluate(new Bag("A", 1)));
            Assert.False(grouped.Evaluate(new Bag("A", 1)));
            Assert.StartsWith("( Badge.Name = ? COMBINEAND Badge.Name IS NOT NULL OR Badge.Number = ? COMBINEAND Badge.Number IS NOT NULL ) AND Badge.Number = ?", Normalize(grouped.WhereClause));
            // With `false` the count is 3, the three comparisons alone, so the parentheses added
            // by grouping are not counted here.
            Assert.Equal(3, grouped.GetCriteriaCount(false));
        }

        [Fact]
        public void XmlEncode_RoundTripsTheCriteriaAndTheirOperands()
        {
            QueryExpression query = DoorQuery();
            // The `ValueInList` operand is a list, so the round trip must carry a collection
            // operand as well as scalar ones.
            query.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Badge), "Name", QueryOperator.ValueInList, new List<object> { "x", "y" }));

            QueryExpression decoded = QueryExpression.XmlDecode(QueryExpression.XmlEncode(query));

            Assert.Equal(query.PrimaryObjectType, decoded.PrimaryObjectType);
            Assert.Equal(query.WhereClause, decoded.WhereClause);
            Assert.Equal(query.WhereArgs.Cast<object>().ToArray(), decoded.WhereArgs.Cast<object>().ToArray());
            // `Decode` returns `object`, so the byte form needs a cast before its clause can be
            // compared.
            Assert.Equal(query.WhereClause, ((QueryExpression)QueryExpression.Decode(QueryExpression.Encode(query))).WhereClause);
            // Bytes that do not hold an encoded query decode to null instead of throwing.
            Assert.Null(QueryExpression.Decode(System.Text.Encoding.ASCII.GetBytes("not a query")));
        }

        [Fact]
        public void WhereClause_ForAllObjectsOfAType_MatchesTheKeyPatternWithLike()
        {
            // A key with `QueryObjectType` stands for every object of the type. An `Equals`
            // against it is rendered as `LIKE` over the key's field value, whose object id is the
            // `%` wildcard.
            var allBadges = new QueryObjectKey { ClassType = typeof(Badge).FullName, Field = "Name", QueryType = QueryObjectType.QueryObjectType };
            var query = new QueryExpression(typeof(Badge),
                new CriteriaExpression(CriteriaOperator.None, typeof(Badge), "Name", QueryOperator.Equals, allBadges));

            // Unlike plain comparisons, this one gets no `IS NOT NULL` clause.
            Assert.Equal("Badge.Name LIKE ?", Normalize(query.WhereClause).Trim());
            Assert.Equal(new object[] { allBadges.GetFieldValue() }, query.WhereArgs.Cast<object>().ToArray());
            Assert.EndsWith("<ObjectID>%</ObjectID></ObjectKey>", (string)allBadges.GetFieldValue());
        }

        private static string Normalize(string whereClause)
        {
            // Replaces each run of spaces with one space and trims the start; the end is kept, so
            // the expected clause above ends with a space.
            return System.Text.RegularExpressions.Regex.Replace(whereClause, " +", " ").TrimStart();
        }
    }
}
