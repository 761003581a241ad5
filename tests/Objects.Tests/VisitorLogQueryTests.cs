/*
 * Tests the visitor log fetcher through a subclass that exposes its protected query adjustment.
 * For a journal root with no query, the adjustment returns a new query filtered to visitor
 * management messages and applied to child tables. A personnel query comes back as the same, still
 * empty object. The label test checks the name each root gets.
 */
using System.Data;
using System.Linq;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.CustomDataFetcher;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace Objects.Tests
{
    /// <summary>
    /// The visitor log fetcher: what it names itself in the query editor and how it narrows the
    /// query that it hands on to the default fetcher.
    /// </summary>
    public class VisitorLogQueryTests
    {
        /// <summary>Reaches the fetcher's own query adjustment, which FetchData runs before fetching.</summary>
        private class VisitorLogProbe : VisitorLogDataQuery
        {
            public QueryExpression Adjust(DataFetcherReference reference, QueryExpression expression)
            {
                return AdjustQueryExpression(reference, expression);
            }
        }

        private static DataDescriptor Descriptor(System.Type primaryType)
        {
            // The root type's full name goes in the first and last places, beside the visitor log
            // fetcher's type name, so the root alone decides which branch the adjustment takes.
            return new DataDescriptor(primaryType.FullName, typeof(VisitorLogDataQuery).FullName, "", new DataSet(), primaryType.FullName);
        }

        [Fact]
        public void JournalQueriesKeepOnlyVisitorManagementMessages()
        {
            var probe = new VisitorLogProbe();

            // Even with a null expression, the journal root gets a query back that holds the
            // message-type criterion.
            QueryExpression journal = probe.Adjust(Descriptor(typeof(JournalLogBase)), null);
            CriteriaExpression messageType = journal.Criteria.Single(c => c.FieldName == "MessageType");
            Assert.Equal("VisitorManagementActivity", messageType.Operand);
            Assert.True(journal.ApplyCriteriaToChildTables);

            var personnel = new QueryExpression(typeof(Personnel));
            Assert.Same(personnel, probe.Adjust(Descriptor(typeof(Personnel)), personnel));
            Assert.True(personnel.IsEmpty);
        }

        [Fact]
        public void LabelNamesTheRootOfTheLog()
        {
            var query = new VisitorLogDataQuery();
            Assert.Equal("Visits Log", query.GetFetcherLabel(new DataFetcherReference(typeof(JournalLogBase).FullName, null, null)));
            Assert.Equal("Visitor Log", query.GetFetcherLabel(new DataFetcherReference(typeof(Personnel).FullName, null, null)));
        }
    }
}
