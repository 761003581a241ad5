using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio;
using Xunit;

namespace AssaAbloyDriver.Tests
{
    /// <summary>
    /// The DSR driver starts a reader discovery when the discover action has put the router in the
    /// state that the action sets.
    /// </summary>
    public class ReaderDiscoveryTests
    {
        static ReaderDiscoveryTests()
        {
            // as the service starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
            // and its loggers are set up as the driver sets them up
            Loggers.Init(Driver.DriverTraceSwitch, Driver.DownloadTraceSwitch, Driver.UploadTraceSwitch, Driver.PollTraceSwitch,
                Driver.BadgeAndAccessRightTraceSwitch, Driver.WeeklyForecasterTraceSwitch, Driver.SQLiteTraceSwitch, Driver.JournalingTraceSwitch);
        }

        [Fact]
        public void ADiscoveryStartsFromTheStateTheDiscoverActionSets()
        {
            var dsr = new DoorServiceRouter { GUID = Guid.NewGuid(), IPAddress = "dsr-discovery.test", Name = "Lab DSR" };
            // a router object not saved yet (it has no object key to index in the cache)
            typeof(DataServiceObject).GetProperty("State").SetValue(dsr, ObjectState.New);
            var info = new ActionConfigInfo(new DiscoverReaderAction { TargetId = 12, TargetType = typeof(DoorServiceRouter).FullName }, 1, 0);
            // the driver marks the router with the action's value before it asks for the download
            dsr.DiscoveryStatus = (DiscoverReaderStates)Convert.ToInt16(info.TargetValue);
            CacheManager.Dsr.AddOrUpdate(dsr);
            try
            {
                var processor = new DsrDownloadProcessor(dsr.GUID, ChangeNotifier.Instance, null);

                // the download request as the change notifier hands it on
                processor.Process(new DownloadRequiredAction(dsr.GUID) { Dsr = dsr, DataObject = dsr, Action = new StatusChangedEventArgs(), ActionConfigInfo = info }, null);

                Assert.Equal(DiscoverReaderStates.InProgress, CacheManager.Dsr.Get(dsr.GUID).DiscoveryStatus);
            }
            finally
            {
                // the router's own store goes, as when the router is deleted
                DataManagerFactory.DisposeDataManager(dsr.GUID);
            }
        }
    }
}
