using System;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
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

    /// <summary>
    /// The COM-visible object interfaces each have an interface id of their own, so a query by one
    /// interface's id cannot be answered with another interface.
    /// </summary>
    public class ObjectInterfaceIdTests
    {
        [Fact]
        public void TheApplicationLayoutFilterItemHasAnInterfaceIdOfItsOwn()
        {
            Assert.NotEqual(typeof(IApplicationLayout).GUID, typeof(IApplicationLayoutFilterItem).GUID);
        }

        [Fact]
        public void TheUdfSupportedTypeHasAnInterfaceIdOfItsOwn()
        {
            Assert.NotEqual(typeof(IUdfEnumValue).GUID, typeof(IUdfSupportedType).GUID);
        }

        [Fact]
        public void TheVictorRecurringScheduleHasAnInterfaceIdOfItsOwn()
        {
            Assert.NotEqual(typeof(IRecurringSchedule).GUID, typeof(IVictorRecurringSchedule).GUID);
        }

        [Fact]
        public void TheSignatureStatusHasAnInterfaceIdOfItsOwn()
        {
            Assert.NotEqual(typeof(ILogMessageFormat).GUID, typeof(ISignatureStatus).GUID);
        }

        [Fact]
        public void TheEventLogHasAnInterfaceIdOfItsOwn()
        {
            Assert.NotEqual(typeof(IJournalLog).GUID, typeof(IXFEventLog).GUID);
        }
    }
}
