/*
 * Builds per-day active time pairs from a schedule, its holiday groups and holidays, and adjusts
 * such arrays for holidays and holiday overrides.
 */
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster;
using LanneDex.CrossFire.Common.Objects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster
{
    public interface IScheduleHelper
    {
        void AdjustHolidayToActiveTimePairs(IEnumerable<HolidayCustomDataStructure> holidaysCollection, IEnumerable<ITimePair>[] timeZone);
        /// <summary>
        /// Both adjust calls return nothing, so any change lands in the passed timeZone array.
        /// </summary>
        void AdjustHolidayOverride(IEnumerable<HolidayCustomDataStructure> holidayDetails, int overrideStart, int overrideEnd, IEnumerable<ITimePair>[] timeZone);
        IEnumerable<ITimePair>[] GetSevenDaysActiveTimePairs(ScheduleItem scheduleData, List<GroupMember> holidayGroups, List<Holiday> holidays);
    }
}
