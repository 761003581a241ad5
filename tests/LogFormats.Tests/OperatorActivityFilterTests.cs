using System;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace LogFormats.Tests
{
    /// <summary>
    /// The operator activity journal filter can pick out the entries of one chosen activity, as
    /// the login and object state filters pick out one chosen code.
    /// </summary>
    public class OperatorActivityFilterTests
    {
        static OperatorActivityFilterTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void TheActivityCodeFilterMatchesTheChosenActivity()
        {
            var activity = new OperatorActivity().DefaultExpression.Criteria
                .Single(c => c.FieldTypeName == typeof(OperatorActivity.ActivityCodeRuntimeEnum).FullName);

            Assert.Contains(QueryOperator.Equals, activity.SupportedOperators.Select(op => op.Operator));
        }
    }
}
