using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using Xunit;
using TimeZone = LanneDex.CrossFire.Common.Objects.TimeZone;

namespace CommonMisc.Tests
{
    public class AuditNameMarkupTests
    {
        // A changed record whose names hold an ampersand or a less-than sign gets those names, as
        // text, in place of the ids.
        [Fact]
        public void NamesWithMarkupCharactersReplaceTheIds()
        {
            object[] changed = new object[9];
            changed[8] = "<Audit><Zone><OldValue>7</OldValue><NewValue>12</NewValue></Zone></Audit>";
            var task = new ObjectReferencePropertyAuditConvert { property = "Zone", newName = "R&D", oldName = "Lab <2>", classType = typeof(TimeZone) };

            AuditUtility.ResetAuditInfo(changed, "ObjectChanged", new[] { task });

            Assert.Equal("<Audit><Zone><OldValue>Lab &lt;2&gt;</OldValue><NewValue>R&amp;D</NewValue></Zone></Audit>", changed[8]);
        }
    }
}
