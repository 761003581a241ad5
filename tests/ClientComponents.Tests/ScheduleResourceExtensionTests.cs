using System;
using System.Globalization;
using System.IO;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// The schedules' resource extension (066 Schedules): the client's translation of a time
    /// spec's or holiday's "Active" flag is the active-on-server label; other texts keep theirs.
    /// </summary>
    public class ScheduleResourceExtensionTests
    {
        [Fact]
        public void ActiveFlagOfTimeSpecsAndHolidaysReadsActiveOnServer()
        {
            TypeManager.Instance.LoadAllAssemblies(Path.GetDirectoryName(new Uri(typeof(TypeManager).Assembly.CodeBase).LocalPath), false);

            Assert.Equal("Schedules_ActiveOnServer", CoreUtilities.GetTranslatedStringFromResourceId(typeof(Holiday), "Active", CultureInfo.CurrentUICulture));
            Assert.Equal("Schedules_ActiveOnServer", CoreUtilities.GetTranslatedStringFromResourceId(typeof(TimeSpec), "Active", CultureInfo.CurrentUICulture));
            Assert.NotEqual("Schedules_ActiveOnServer", CoreUtilities.GetTranslatedStringFromResourceId(typeof(Holiday), "Name", CultureInfo.CurrentUICulture));
            Assert.NotEqual("Schedules_ActiveOnServer", CoreUtilities.GetTranslatedStringFromResourceId(typeof(Operator), "Active", CultureInfo.CurrentUICulture));
        }
    }
}
