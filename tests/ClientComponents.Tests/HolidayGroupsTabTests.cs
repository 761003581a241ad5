using System;
using System.Reflection;
using LanneDex.CrossFire.Client.ClientComponents.Holidays;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// What the holiday editor does with an object of another class, as the filter builder passes
    /// it.
    /// </summary>
    public class HolidayGroupsTabTests
    {
        [Fact]
        public void EnteringTheGroupsTabWithoutAHolidayDoesNothing()
        {
            using (var control = new HolidaysEditControl())
            {
                // the filter builder hands the editor an object of another class
                control.DataObject = new Export();

                MethodInfo enter = typeof(HolidaysEditControl).GetMethod("tabPageGroups_Enter", BindingFlags.Instance | BindingFlags.NonPublic);
                enter.Invoke(control, new object[] { control, EventArgs.Empty });
            }
        }
    }
}
