/*
 * Internal source of schedule data: a schedule with its holiday group members as a tuple, and all
 * holidays.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using System.Collections.Generic;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster
{
    interface IScheduleDataProvider
    {
        System.Tuple<ScheduleItem, List<GroupMember>> GetScheuleAndAssociatedHolidaysGroups(ObjectKey scheduleObjectKey);
        List<Holiday> GetAllHolidays();
    }
}
