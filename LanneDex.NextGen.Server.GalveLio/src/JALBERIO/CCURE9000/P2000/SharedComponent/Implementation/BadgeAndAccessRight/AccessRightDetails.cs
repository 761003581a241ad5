/*
 * Wraps one door and one schedule, each looked up by id, as a single access right detail. The
 * constructor fetches both entries from the door and schedule cache singletons once. Every
 * property then reads through those stored entries, so both ids should already be cached before
 * construction.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal class AccessRightDetails : IAccessRightDetails
    {
        private readonly DoorDataStructure _doorData;
        private readonly ScheduleDataStructure _scheduleData;
        public ObjectKey DoorObjectKey
        {
            get { return _doorData.DoorObjectKey; }
        }

        public ObjectKey ScheduleObjectKey
        {
            get { return _scheduleData.ScheduleObjectKey; }
        }

        public ObjectKey ControllerObjectKey
        {
            get { return _doorData.ControllerObjectKey; }
        }

        public string DoorName
        {
            get { return _doorData.DoorName; }
        }

        public string ScheduleName
        {
            get { return _scheduleData.Name; }
        }

        internal AccessRightDetails(int doorId,int scheduleId)
        {
            // A door id missing from DoorDataCacheHelper is not checked here. A schedule id
            // missing from ScheduleCacheHelper gives back the storage default instead of throwing.
            _doorData = DoorDataCacheHelper.Instance.GetDoorInformation(doorId);
            _scheduleData = ScheduleCacheHelper.Instance.GetScheduleInformation(scheduleId);
        }
    }
}
