using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// The object type pickers (queries, views, actions) offer the types that DataUtilities finds
    /// selectable: events are among them.
    /// </summary>
    public class EventTypePickerTests
    {
        static EventTypePickerTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void EventsAreOfferedAmongTheSelectableObjectTypes()
        {
            Assert.Contains(typeof(XFEvent), DataUtilities.FindSelectableDerivedClasses(typeof(DataServiceObject)));
        }
    }
}
