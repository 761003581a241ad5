/*
 * Marks an iStar intrusion zone as new and calls the non-public Validate of DataServiceObject
 * through reflection to read the refusal it raises. One zone arms on an input that was never
 * chosen, and the other disarms on one. Each case must throw a DataServiceException whose resource
 * id names the arming or the disarming input.
 */
using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// The save of an intrusion zone whose arm or disarm method needs an input that was never
    /// chosen.
    /// </summary>
    public class IntrusionZoneTests
    {
        /// <summary>
        /// Validate is non-public, so it is found by reflection, picking the overload that takes
        /// one IDataServiceObject.
        /// </summary>
        private static readonly MethodInfo ValidateMethod = typeof(DataServiceObject).GetMethod(
            "Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null);

        /// <summary>
        /// State is set through reflection, and each zone is set to New before it is checked.
        /// </summary>
        private static readonly PropertyInfo StateProperty = typeof(DataServiceObject).GetProperty("State");

        private static string Refusal(IntrusionZone zone)
        {
            // A reflected call wraps the thrown exception in TargetInvocationException, so the
            // refusal is read from the inner exception.
            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => ValidateMethod.Invoke(zone, new object[] { null }));
            return Assert.IsType<DataServiceException>(e.InnerException).ResourceId;
        }

        [Fact]
        public void AnInputDrivenArmOrDisarmMethodWithNoInputIsRefused()
        {
            iStarIntrusionZone zone = new iStarIntrusionZone();
            StateProperty.SetValue(zone, ObjectState.New);
            zone.IntrusionZoneArmMethod = ArmMethod.ActiveInputAndClearance;
            zone.IntrusionZoneDisarmMethod = DisarmMethod.ClearanceOnly;
            Assert.Equal("NoArmingInputSelected", Refusal(zone));

            zone = new iStarIntrusionZone();
            StateProperty.SetValue(zone, ObjectState.New);
            zone.IntrusionZoneArmMethod = ArmMethod.KeyPressAndClearance;
            zone.IntrusionZoneDisarmMethod = DisarmMethod.ClearanceAndActiveInput;
            // The arm method here needs no input, so only the missing disarming input remains to
            // refuse.
            Assert.Equal("NoDisarmingInputSelected", Refusal(zone));
        }
    }
}
