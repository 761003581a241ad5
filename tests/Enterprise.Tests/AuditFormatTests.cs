/*
 * Checks that ObjectCreated and ObjectDeleted each map message id 0 to their own format type, not
 * a shared one.
 */
using TORLEVO.Enterprise.Common.Audit;
using Xunit;

namespace Enterprise.Tests
{
    public class AuditFormatTests
    {
        [Fact]
        public void EachAuditMessageTypeFindsItsOwnFormatByMessageId()
        {
            Assert.Equal(typeof(ObjectCreatedFormat0), new ObjectCreated().FormatTypeFromMessageID(0));
            Assert.Equal(typeof(ObjectDeletedFormat0), new ObjectDeleted().FormatTypeFromMessageID(0));
        }
    }
}
