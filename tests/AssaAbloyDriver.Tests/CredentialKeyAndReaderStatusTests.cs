using System;
using System.Globalization;
using System.Threading;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using Xunit;

namespace AssaAbloyDriver.Tests
{
    /// <summary>
    /// A credential key's badge number, a reader's reported battery level, the journal class of a
    /// door's state change and the cache's handling of a router not saved yet.
    /// </summary>
    public class CredentialKeyAndReaderStatusTests
    {
        static CredentialKeyAndReaderStatusTests()
        {
            // as the service starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
            // and its loggers are set up as the driver sets them up
            Loggers.Init(Driver.DriverTraceSwitch, Driver.DownloadTraceSwitch, Driver.UploadTraceSwitch, Driver.PollTraceSwitch,
                Driver.BadgeAndAccessRightTraceSwitch, Driver.WeeklyForecasterTraceSwitch, Driver.SQLiteTraceSwitch, Driver.JournalingTraceSwitch);
        }

        [Fact]
        public void ACredentialKeyOfTwoToTheThirtySecondCarriesIntoTheSecondWord()
        {
            Assert.True(BadgeNumberConvertHelper.CredentialKeyToBadgeNumberBits("4294967296", out uint w4, out uint w3, out uint w2, out uint w1));

            Assert.Equal(new uint[] { 0, 0, 1, 0 }, new[] { w4, w3, w2, w1 });
            Assert.Equal("4294967296", BadgeNumberConvertHelper.BadgeNumberBitsToCredentialKey(w4, w3, w2, w1));
        }

        [Fact]
        public void ABatteryLevelIsReadTheSameOnAServerWithACommaDecimalSeparator()
        {
            var reader = new AssaAbloyReader { GUID = Guid.NewGuid(), Name = "Lab Lock", SerialNumber = "SN-" + Guid.NewGuid(), Enabled = true, Confirmed = true };
            typeof(DataServiceObject).GetProperty("ObjectKey").SetValue(reader, new ObjectKey(typeof(AssaAbloyReader), 9021));
            CacheManager.Reader.AddOrUpdate(reader);
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // the DSR reports the lock's battery as it always writes it
                var accessPoint = new AccessPoint
                {
                    serialNumber = reader.SerialNumber,
                    accessPointAttributes = new[] { new AccessPointAttributeValue { name = AccessPointAttribute.BATTERY_LEVEL, Value = "7.2" } }
                };
                // The reader's values go to the cache first; the server that stores them after is
                // not there in the test, and its failing call ends the report, as the driver logs it.
                new NotifyUpdatedCallbackProcessor(null).Process(Guid.NewGuid(), new notifyUpdated { accessPoint = accessPoint });

                Assert.Equal(7.2, CacheManager.Reader.Get(reader.GUID).BatteryLevel);
                Assert.Equal(55, CacheManager.Reader.Get(reader.GUID).BatteryPercentage);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                CacheManager.Reader.Remove(reader);
            }
        }

        [Fact]
        public void ADoorsStateChangeIsJournalledAsAChangedState()
        {
            var door = new AssaAbloyDoor { GUID = Guid.NewGuid(), Name = "Lab Door" };

            var journal = JournalingFactory.BuildObjectChangedStateJournalMessage(door, JournalLogStateCode.DoorHeld, 0, DateTimeOffset.UtcNow);

            Assert.Equal(JournalLogMessageTypes.ObjectChangedState.ToString(), journal.MessageType);
        }

        [Fact]
        public void ARouterNotSavedYetLeavesTheCacheWhole()
        {
            var dsr = new DoorServiceRouter { GUID = Guid.NewGuid(), IPAddress = "dsr-unsaved.test", Name = "Lab DSR" };
            // a router object not saved yet (it has no object key to index in the cache)
            typeof(DataServiceObject).GetProperty("State").SetValue(dsr, ObjectState.New);
            CacheManager.Dsr.AddOrUpdate(dsr);

            CacheManager.Dsr.Remove(dsr);

            Assert.Null(CacheManager.Dsr.Get(dsr.GUID));
            Assert.Null(CacheManager.Dsr.GetByIpAddress("dsr-unsaved.test"));
        }
    }
}
