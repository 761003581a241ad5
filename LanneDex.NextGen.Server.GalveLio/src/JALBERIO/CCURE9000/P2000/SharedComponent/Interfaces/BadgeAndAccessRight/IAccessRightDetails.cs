/*
 * One door-and-schedule entry of an access right, with the controller key and display names for
 * door and schedule.
 */
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight
{
    public interface IAccessRightDetails
    {
        ObjectKey DoorObjectKey { get; }
        ObjectKey ScheduleObjectKey { get; }
        ObjectKey ControllerObjectKey { get; }
        string DoorName { get; }
        string ScheduleName { get; }
    }
}
