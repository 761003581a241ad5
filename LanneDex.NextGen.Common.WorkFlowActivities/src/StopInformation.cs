/*
 * Pairs a detected guard tour stop with the device object behind it, exposing that device as a
 * Door or an Elevator. Whichever property does not match the stored object's type returns null.
 */
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.WorkFlowActivities
{
    internal class StopInformation
    {
        private object _stopDevice;
        public StopInformation(object stopDevice, GuardTourStop stop)
        {
            _stopDevice = stopDevice;
            DetectedStop = stop;
        }
        public GuardTourStop DetectedStop { set; get; }
        public Door StopDeviceDoor { get { return _stopDevice as Door; } }
        public Elevator StopDeviceElevator { get { return _stopDevice as Elevator; } }
    }
}
