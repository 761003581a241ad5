using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Xunit;

namespace DataServiceLayer.Tests
{
    /// <summary>
    /// A stored time zone converts times between UTC and the zone's local wall clock, adding the
    /// daylight offset while its daylight rule is in force.
    /// </summary>
    public class CoreTimeZoneTests
    {
        [Fact]
        public void AZoneWhoseSummerSpansTheNewYearKeepsDaylightTimeInJanuary()
        {
            // UTC+10, daylight (+1 hour) from the first Sunday of October to the first Sunday of April.
            CoreTimeZone zone = new CoreTimeZone
            {
                Bias = -600,
                DaylightBias = -60,
                DaylightStartMonth = 10, DaylightStartDayOfWeek = 0, DaylightStartDay = 1,
                DaylightStartHour = 2, DaylightStartMinute = 0, DaylightStartSecond = 0,
                StandardStartMonth = 4, StandardStartDayOfWeek = 0, StandardStartDay = 1,
                StandardStartHour = 3, StandardStartMinute = 0, StandardStartSecond = 0,
            };

            Assert.Equal(new DateTime(2021, 1, 15, 11, 0, 0), zone.Localize(new DateTime(2021, 1, 15, 0, 0, 0, DateTimeKind.Utc)));
            Assert.Equal(new DateTime(2021, 1, 15, 0, 0, 0), zone.ToUniversalTime(new DateTime(2021, 1, 15, 11, 0, 0, DateTimeKind.Local)));
            Assert.Equal(new DateTime(2021, 6, 15, 10, 0, 0), zone.Localize(new DateTime(2021, 6, 15, 0, 0, 0, DateTimeKind.Utc)));
        }
    }
}
