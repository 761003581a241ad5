using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// The save of a guard tour stop whose device is a door.
    /// </summary>
    public class GuardTourStopTests
    {
        private static readonly MethodInfo ValidateMethod = typeof(DataServiceObject).GetMethod(
            "Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null);

        private static readonly PropertyInfo StateProperty = typeof(DataServiceObject).GetProperty("State");

        [Fact]
        public void ADoorStopIsCheckedAsADoorNotRefusedAsAWrongDeviceType()
        {
            GuardTourStop stop = new GuardTourStop();
            StateProperty.SetValue(stop, ObjectState.Modified);
            stop.DeviceType = GuardTourStopDeviceType.DoorIn;
            stop.DeviceClassType = typeof(iStarDoor);
            stop.DeviceID = 5;

            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => ValidateMethod.Invoke(stop, new object[] { null }));
            // The door type and class agree, so only the missing door 5 is refused.
            Assert.Equal("DeviceTypeAndIDNoMatch", Assert.IsType<DataServiceException>(e.InnerException).ResourceId);
        }
    }
}
