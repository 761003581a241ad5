using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// A state or setting as its writer stores it (the driver's comm and panel states, the cluster
    /// screen's FIPS radio, the intrusion zone editor's arm method), read by the code that acts on
    /// it: the controller's monitor state that the client's state images name, and the checks a
    /// save runs.
    /// </summary>
    public class StoredStateMeetsReaderTests
    {
        private static readonly MethodInfo ValidateMethod = typeof(DataServiceObject).GetMethod(
            "Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null);

        private static readonly MethodInfo ClusterInitializeMethod = typeof(Cluster).GetMethod(
            "Initialize", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null);

        private static readonly PropertyInfo StateProperty = typeof(DataServiceObject).GetProperty("State");

        [Fact]
        public void AnIStarControllerWhoseLinkTheDriverStoresLostShowsCommFail()
        {
            iStarController controller = new iStarController();
            controller.Enabled = true;
            controller.OnlineStatus = OnlineStatus.Online;
            controller.CommunicationStateStatus = iStarCommState.iStarCommNormal;
            controller.PanelStateStatus = PanelState.PanelNormal;
            Assert.Equal(IStarControllerMonitorState.Online, controller.MonitorState);

            controller.CommunicationStateStatus = iStarCommState.iStarCommLoss;
            Assert.Equal(IStarControllerMonitorState.CommFail, controller.MonitorState);
        }

        [Fact]
        public void AnEncryptedClusterSavedWithFipsKeepsIt()
        {
            // a new cluster as the data service makes it (encrypted), the FIPS radio checked
            Cluster cluster = new Cluster();
            StateProperty.SetValue(cluster, ObjectState.New);
            ClusterInitializeMethod.Invoke(cluster, new object[] { false });
            cluster.FolderID = 3;
            cluster.FipsMode = EncryptionLevel.FipsMode;

            ValidateMethod.Invoke(cluster, new object[] { null });
            Assert.Equal(EncryptionLevel.FipsMode, cluster.FipsMode);
        }

        [Fact]
        public void AnIntrusionZoneArmedAndDisarmedByPersonnelGroupKeepsItsGroups()
        {
            // the editor's fourth arm and disarm methods (personnel group, no input), groups picked
            iStarIntrusionZone zone = new iStarIntrusionZone();
            StateProperty.SetValue(zone, ObjectState.New);
            zone.IntrusionZoneArmMethod = ArmMethod.KeyPressClearanceAndPersonnelGroup;
            zone.IntrusionZoneDisarmMethod = DisarmMethod.ClearanceAndPersonnelGroup;
            zone.ArmPersonnelGroupID = 7;
            zone.DisarmPersonnelGroupID = 8;

            ValidateMethod.Invoke(zone, new object[] { null });
            Assert.Equal(7, zone.ArmPersonnelGroupID);
            Assert.Equal(8, zone.DisarmPersonnelGroupID);
        }
    }
}
