using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// The save of a saved iStar intrusion zone whose arm method is switched to one that needs a
    /// personnel group.
    /// </summary>
    public class iStarIntrusionZoneTests
    {
        private static readonly MethodInfo ValidateMethod = typeof(DataServiceObject).GetMethod(
            "Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null);

        private static readonly PropertyInfo StateProperty = typeof(DataServiceObject).GetProperty("State");

        [Fact]
        public void APersonnelGroupArmMethodWithNoGroupIsRefused()
        {
            // A saved zone armed by key press and clearance: its save left the arm group column null.
            iStarIntrusionZone zone = new iStarIntrusionZone();
            zone.IntrusionZoneArmMethod = ArmMethod.KeyPressAndClearance;
            zone.IntrusionZoneDisarmMethod = DisarmMethod.ClearanceOnly;
            StateProperty.SetValue(zone, ObjectState.Modified);

            zone.IntrusionZoneArmMethod = ArmMethod.KeyPressClearanceAndPersonnelGroup;

            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => ValidateMethod.Invoke(zone, new object[] { null }));
            Assert.Equal("NoArmingPersonnelGroupSelected", Assert.IsType<DataServiceException>(e.InnerException).ResourceId);
        }
    }
}
