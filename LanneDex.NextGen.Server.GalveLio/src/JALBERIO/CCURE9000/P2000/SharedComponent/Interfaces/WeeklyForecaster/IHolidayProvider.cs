/*
 * Splits applicable holidays into three lists of HolidayCustomDataStructure: monthly or yearly
 * recurring, weekly recurring and non-recurring, each call also given the holiday-to-group
 * relations.
 */
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster;
using LanneDex.CrossFire.Common.Objects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster
{
    public interface IHolidayProvider
    {
        List<HolidayCustomDataStructure> GetMonthlyYearlyRecurringHolidays(IEnumerable<Holiday> applicableHolidays, List<HolidayAndGroupRelation> holidayWithGroupId);
        List<HolidayCustomDataStructure> GetWeeklyRecurringHolidays(IEnumerable<Holiday> applicableHolidays, List<HolidayAndGroupRelation> holidayWithGroupId);
        List<HolidayCustomDataStructure> GetNonRecurringHolidays(IEnumerable<Holiday> applicableHolidays, List<HolidayAndGroupRelation> holidayWithGroupId);
    }
}
