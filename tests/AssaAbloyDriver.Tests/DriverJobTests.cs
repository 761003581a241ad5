/*
 * Each test builds its input in memory and calls one driver helper directly: the schedule helper's
 * seven-day active time pairs, the journaling factory's reader comm-fail entry checked against its
 * custom log type, the badge number converter in both directions, and the download error helper's
 * fault sorting. The static constructor is the only setup; it loads the type manager's assemblies
 * before the class's first test runs. No test writes to the cache, so none needs cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Server.GalveLio;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.NextGen.AssaAbloy.CustomJournalFormats;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using Xunit;
using FaultCode = LanneDex.NextGen.Server.GalveLio.AccessControlService.FaultCode;

namespace AssaAbloyDriver.Tests
{
    /// <summary>
    /// The DSR driver's jobs that run without a DSR or server: the weekly forecast of a schedule,
    /// a reader status journal, the credential number conversion and the sorting of the DSR's
    /// faults.
    /// </summary>
    public class DriverJobTests
    {
        static DriverJobTests()
        {
            // as the service starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        /// <summary>
        /// An interval that starts at startHour and lasts the given hours, on Monday, Tuesday or
        /// both as the flags say.
        /// </summary>
        private static TimeInterval Interval(int startHour, int hours, bool monday, bool tuesday)
        {
            return new TimeInterval
            {
                StartTime = TimeSpan.FromHours(startHour),
                DurationTime = TimeSpan.FromHours(hours),
                Monday = monday,
                Tuesday = tuesday,
                HolidayGroupId = -1
            };
        }

        [Fact]
        public void AScheduleForecastMergesEachDaysOverlappingIntervals()
        {
            // Monday gets 8–12 and 11–17, which overlap by an hour; Tuesday gets 9–10 alone.
            var schedule = new ScheduleItem();
            schedule.Container.Add(Interval(8, 4, true, false));
            schedule.Container.Add(Interval(11, 6, true, false));
            schedule.Container.Add(Interval(9, 1, false, true));

            // No group members and no holidays, so only the intervals shape the week.
            var week = new ScheduleHelper().GetSevenDaysActiveTimePairs(schedule, new List<GroupMember>(), new List<Holiday>());

            // The two overlapping Monday intervals come back as one pair, 8 to 17.
            var monday = week[0].Single();
            // Times are seconds from midnight: 8 * 3600 = 28800 and 17 * 3600 = 61200.
            Assert.Equal(8 * 3600, monday.StartTime);
            Assert.Equal(17 * 3600, monday.EndTime);
            Assert.Equal(9 * 3600, week[1].Single().StartTime);
            // Wednesday has no interval, so its list is empty.
            Assert.Empty(week[2]);
        }

        [Fact]
        public void ABatteryReadersCommFailIsJournalledAsDisconnectedThroughItsFormat()
        {
            var reader = new AssaAbloyReader { Name = "Lab Lock", AccessPointType = "BATTERIES" };

            var journal = JournalingFactory.ReaderCommFail(reader);

            Assert.Equal((int)LanneDex.NextGen.SolriRex.CustomJournalFormats.ReaderOnlineStatus.Disconnected, journal.MessageOptionID);
            Assert.Contains("<CustomMessage>Disconnected</CustomMessage>", journal.XmlMessage);
            // The log type is built through its non-public constructor, and it maps the journal's
            // option ID back to the disconnected format.
            var logType = (ICoreActivityMessageType)Activator.CreateInstance(typeof(AssaAbloyReaderStatusCustomMessageJournalLog), nonPublic: true);
            Assert.IsType<AssaAbloyReaderStatusDisconnected>(logType.FormatDataFromID(journal.MessageOptionID));
        }

        [Fact]
        public void ACredentialKeyOf128BitsRoundTripsThroughTheBadgeNumberWords()
        {
            // 2^128 − 1, the largest key the four 32-bit words can hold, so each word comes out as
            // uint.MaxValue.
            const string largest = "340282366920938463463374607431768211455";

            Assert.True(BadgeNumberConvertHelper.CredentialKeyToBadgeNumberBits(largest, out uint w4, out uint w3, out uint w2, out uint w1));
            Assert.Equal(new[] { uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue }, new[] { w4, w3, w2, w1 });
            Assert.Equal(largest, BadgeNumberConvertHelper.BadgeNumberBitsToCredentialKey(w4, w3, w2, w1));
            // A key with a non-digit character is refused.
            Assert.False(BadgeNumberConvertHelper.CredentialKeyToBadgeNumberBits("12A", out w4, out w3, out w2, out w1));
        }

        [Fact]
        public void AHardwareFaultIsRetriedAndAnUnknownEntityIsNot()
        {
            var helper = new DownloadErrorHelper<DoorServiceRouterException>();
            var hardware = new FaultException<DoorServiceRouterException>(new DoorServiceRouterException { faultCode = FaultCode.HARDWARE_COMMUNICATION });
            var unknown = new FaultException<DoorServiceRouterException>(new DoorServiceRouterException { faultCode = FaultCode.UNKNOWN_ENTITY }, "Unknown USER 7");

            Assert.True(helper.IsTemporaryError(hardware));
            Assert.True(helper.IsHardwareCommunicationError(hardware));
            Assert.False(helper.IsTemporaryError(unknown));
            // The message names the entity as USER and the call passes "User", so the match does
            // not depend on case.
            Assert.True(helper.IsUnknownIdentityError(unknown, "7", "User"));
        }
    }
}
