/*
 * A cache entry that pairs a forecast with its holiday groups, each group id holding a list of
 * holiday ids.
 */
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    internal class ForecastCacheItem
    {
        internal IForecast Forecast { get; set; }
        internal List<HolidayAndGroups> HolidayGroups { get; set; }
    }

    public class HolidayAndGroups
    {
        internal int HolidayGroupId { get; set; }
        internal List<int> HolidaysId { get; set; }
    }
}
