/*
 * Sets statuses on an enabled ISC controller and on an enabled output and checks the monitor state
 * each shows. Controller troubles are added one after another without clearing the earlier ones.
 */
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// The monitor state that an object shows for the statuses its driver stores (the first
    /// commit's numbers), as the client's state images read it.
    /// </summary>
    public class MonitorStateTests
    {
        [Fact]
        public void AnIscControllerShowsTheTroubleItsDriverReports()
        {
            ISCController controller = new ISCController();
            controller.Enabled = true;
            controller.OnlineStatus = OnlineStatus.Online;
            Assert.Equal(ISCControllerMonitorState.Online, controller.MonitorState);

            // Each trouble is added while the earlier ones stay set, so the expected state shows
            // the later one taking over: battery trouble, then power fail, then tamper.
            controller.BatteryTroubleStatus = ISCBatteryStatus.Trouble;
            Assert.Equal(ISCControllerMonitorState.BatteryTrouble, controller.MonitorState);

            controller.ACFailTroubleStatus = ISCACPowerStatus.Fail;
            Assert.Equal(ISCControllerMonitorState.PowerFail, controller.MonitorState);

            controller.TamperTroubleStatus = ISCTamperStatus.Abnormal;
            Assert.Equal(ISCControllerMonitorState.Tamper, controller.MonitorState);
        }

        [Fact]
        public void AnActiveOutputShowsEnergized()
        {
            Output output = new Output();
            output.Enabled = true;
            output.ActiveStatus = OutputStateStatus.Active;
            Assert.Equal(OutputMonitorState.Energized, output.MonitorState);

            // Setting the same output inactive is expected to switch it back to Deenergized.
            output.ActiveStatus = OutputStateStatus.Inactive;
            Assert.Equal(OutputMonitorState.Deenergized, output.MonitorState);
        }
    }
}
