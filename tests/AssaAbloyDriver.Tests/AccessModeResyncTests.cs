using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using Xunit;

namespace AssaAbloyDriver.Tests
{
    /// <summary>
    /// A resync of a router's access modes sends the router only what it lacks.
    /// </summary>
    public class AccessModeResyncTests
    {
        static AccessModeResyncTests()
        {
            // as the service starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
            // and its loggers are set up as the driver sets them up
            Loggers.Init(Driver.DriverTraceSwitch, Driver.DownloadTraceSwitch, Driver.UploadTraceSwitch, Driver.PollTraceSwitch,
                Driver.BadgeAndAccessRightTraceSwitch, Driver.WeeklyForecasterTraceSwitch, Driver.SQLiteTraceSwitch, Driver.JournalingTraceSwitch);
        }

        // the router's side: each package the driver queues for it
        private class RouterQueue : IDownloader
        {
            public readonly List<DownloadPackage> Packages = new List<DownloadPackage>();
            public event EventHandler<DownloadPackage> DownloadFinished { add { } remove { } }
            public void QueueDownloadItem(DownloadPackage item, DownloadOption option) => Packages.Add(item);
            public void DsrAvailabilityChanged(Guid dsrGuid, DsrAvailabilityStatus availabilityStatus) { }
        }

        // an object as the data service hands a saved one on: keyed by its type and id
        private static T Saved<T>(T dso, int objectId) where T : DataServiceObject
        {
            typeof(DataServiceObject).GetProperty("ObjectKey").SetValue(dso, new ObjectKey(typeof(T), objectId));
            return dso;
        }

        [Fact]
        public void AResyncSendsOnlyTheAccessModeTheRouterHasNotGot()
        {
            var dsr = Saved(new DoorServiceRouter { GUID = Guid.NewGuid(), Name = "Lab DSR" }, 9112);
            var schedule = Saved(new TimeSpec { GUID = Guid.NewGuid(), Name = "Office hours" }, 9130);
            var readers = new[] { 9121, 9122 }.Select(id => Saved(new AssaAbloyReader { GUID = Guid.NewGuid(), Name = "Lock " + id, AccessPointID = Guid.NewGuid().ToString(), Confirmed = true, Enabled = true }, id)).ToList();
            var doors = readers.Select((r, i) => Saved(new AssaAbloyDoor { GUID = Guid.NewGuid(), Name = "Door " + i, ReaderID = 9121 + i }, 9131 + i)).ToList();
            readers.ForEach(r => r.Controller = dsr);
            doors.ForEach(d => d.Controller = dsr);
            // two modes the router already holds, one on each door, and a new one on the first door
            var modes = new[] { 0, 1, 0 }.Select((d, i) => Saved(new AssaAbloyAccessMode { GUID = Guid.NewGuid(), Name = "Mode " + i, AssaAbloyDoorID = 9131 + d, ScheduleID = 9130 }, 9141 + i)).ToList();
            CacheManager.Dsr.AddOrUpdate(dsr);
            CacheManager.Schedule.AddOrUpdate(schedule);
            readers.ForEach(r => CacheManager.Reader.AddOrUpdate(r));
            doors.ForEach(d => CacheManager.Door.AddOrUpdate(d));
            modes.ForEach(m => CacheManager.AccessMode.AddOrUpdate(m));
            try
            {
                var processor = new AccessModeDownloadProcessor(dsr.GUID, ChangeNotifier.Instance);
                var dataManager = DataManagerFactory.GetDataManager(dsr.GUID);
                dataManager.AccessModeManager.Add(new SQLiteAccessModeRecord(modes[0], readers[0].AccessPointID));
                dataManager.AccessModeManager.Add(new SQLiteAccessModeRecord(modes[1], readers[1].AccessPointID));
                var router = new RouterQueue();

                // the resync request as the router's download processor raises it for access modes
                processor.Process(new DownloadRequiredAction(dsr.GUID) { Dsr = dsr, DataObject = new AssaAbloyAccessMode(), IsResync = true }, router);

                var sent = (AADownloadItem)router.Packages.Single().Items.Single();
                Assert.Equal(OperationType.Add, sent.Operation);
                Assert.Equal(Util.GetId(modes[2].GUID), sent.AccessControlItem.id);
            }
            finally
            {
                modes.ForEach(m => CacheManager.AccessMode.Remove(m));
                doors.ForEach(d => CacheManager.Door.Remove(d));
                readers.ForEach(r => CacheManager.Reader.Remove(r));
                CacheManager.Schedule.Remove(schedule.GUID);
                CacheManager.Dsr.Remove(dsr);
                DataManagerFactory.DisposeDataManager(dsr.GUID);
            }
        }
    }
}
