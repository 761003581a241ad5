using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Xunit;

namespace DataServiceLayer.Tests
{
    /// <summary>
    /// A filter's text is parsed into conditions, each with its arguments, before the server turns
    /// it into a query.
    /// </summary>
    public class WhereClauseTests
    {
        [Fact]
        public void AndBindsTighterThanOrWithoutLosingACondition()
        {
            WhereClause filter = new WhereClause("Name = ? OR Number = ? AND Area = ?", new object[] { "Front", 1, 2 });

            filter.FixOperatorPrecedence();

            // Name = 'Front' OR (Number = 1 AND Area = 2)
            Assert.Equal(2, filter.SubGroup.Count);
            Assert.Equal("Name = ?", filter.SubGroup[0].Clause.Trim());
            Assert.Equal(WhereClause.logicalOperator.OR, filter.SubGroup[1].Operand);
            Assert.Equal(new[] { "Number = ?", "Area = ?" }, filter.SubGroup[1].SubGroup.Select(c => c.Clause.Trim()));
            Assert.Equal(new object[] { 1, 2 }, filter.SubGroup[1].SubGroup.SelectMany(c => c.Args));
        }
    }
}
