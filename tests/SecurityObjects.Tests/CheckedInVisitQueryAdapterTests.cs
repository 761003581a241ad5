using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// A personnel query on "Checked in", as the where-clause builder substitutes it: it reads the
    /// query value adapter off the Personnel.CheckedInVisit property and lets it rewrite the
    /// criterion onto the CheckedInVisitID column.
    /// </summary>
    public class CheckedInVisitQueryAdapterTests
    {
        [Fact]
        public void CheckedInNotEqualToTrueSelectsPeopleWithNoCheckedInVisit()
        {
            QueryValueAdapterAttribute adapter = (QueryValueAdapterAttribute)typeof(Personnel).GetProperty("CheckedInVisit")
                .GetCustomAttributes(typeof(QueryValueAdapterAttribute), true)[0];
            CriteriaExpression filter = new CriteriaExpression(CriteriaOperator.And, typeof(Personnel), "CheckedInVisit", QueryOperator.NotEquals, true);

            CriteriaExpression column = adapter.SubstituteExpression(filter).Single();

            Assert.Equal("CheckedInVisitID", column.FieldName);
            Assert.Equal(QueryOperator.IsNULL, column.Operator);
        }
    }
}
