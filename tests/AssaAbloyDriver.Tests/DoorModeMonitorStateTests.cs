using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Server.GalveLio;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using Xunit;

namespace AssaAbloyDriver.Tests
{
    /// <summary>
    /// A lock's mode, as its DSR reports it, gives the door the monitor state that the door's
    /// image (046 DoorClientComponent) has a picture for.
    /// </summary>
    public class DoorModeMonitorStateTests
    {
        static DoorModeMonitorStateTests()
        {
            // as the service starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
            // and its loggers are set up as the driver sets them up
            Loggers.Init(Driver.DriverTraceSwitch, Driver.DownloadTraceSwitch, Driver.UploadTraceSwitch, Driver.PollTraceSwitch,
                Driver.BadgeAndAccessRightTraceSwitch, Driver.WeeklyForecasterTraceSwitch, Driver.SQLiteTraceSwitch, Driver.JournalingTraceSwitch);
        }

        // an object as the data service hands a saved one on: keyed by its type and id
        private static T Saved<T>(T dso, int objectId) where T : DataServiceObject
        {
            typeof(DataServiceObject).GetProperty("ObjectKey").SetValue(dso, new ObjectKey(typeof(T), objectId));
            return dso;
        }

        // the entry the DSR calls back with when the lock at that access point changes its mode
        private static void Report(NewEventCallbackProcessor processor, LogCode code, string accessPointId)
        {
            var entry = new LogEntry
            {
                code = code,
                family = LogFamily.GENERAL,
                origin = new LogOrigin { originId = accessPointId },
                timeStamp = DateTime.UtcNow,
                logData = new LogData[0]
            };
            // The driver stores the mode in its cache and then tells the server, which is not
            // there in the test: the failing server call ends the entry, as the upload chain logs it.
            Record.Exception(() => processor.Process(entry));
        }

        [Fact]
        public void ALockInPassageModeShowsUnlockedAndBackInNormalModeLocked()
        {
            var dsr = Saved(new DoorServiceRouter { GUID = Guid.NewGuid(), Name = "Lab DSR" }, 9012);
            var reader = Saved(new AssaAbloyReader { GUID = Guid.NewGuid(), Name = "Lab Lock", AccessPointID = Guid.NewGuid().ToString() }, 9011);
            reader.Controller = dsr;
            var door = Saved(new AssaAbloyDoor { GUID = Guid.NewGuid(), Name = "Lab Door", ReaderID = 9011 }, 9013);
            door.Controller = dsr;
            CacheManager.Reader.AddOrUpdate(reader);
            CacheManager.Door.AddOrUpdate(door);
            try
            {
                var processor = new NewEventCallbackProcessor(dsr.GUID, ChangeNotifier.Instance, null);

                Report(processor, LogCode.MODE_PASSAGE, reader.AccessPointID);
                Assert.Equal(DoorMonitorState.Unlocked, CacheManager.Door.Get(door.GUID).MonitorState);

                Report(processor, LogCode.MODE_NORMAL, reader.AccessPointID);
                Assert.Equal(DoorMonitorState.Locked, CacheManager.Door.Get(door.GUID).MonitorState);
            }
            finally
            {
                CacheManager.Door.Remove(door);
                CacheManager.Reader.Remove(reader);
            }
        }
    }
}
