/*
 * Reaches iStarController's non-public Validate through reflection and reads each refusal back as
 * its message key. Controller builds a new, enabled DHCP controller with a MAC address and cluster
 * 0. Each test changes one or two settings on it and passes it to Refusal. Refusal invokes
 * Validate with no operator and returns either null (it passed) or the resource id of a
 * ValidationFailed DataServiceException.
 */
using System.Reflection;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// iStarController.Validate, as the persist step runs it before a save: the checks every model
    /// shares, then those of the model's family. A refused controller fails with the message key
    /// of its fault; a sound one saves. The controllers here use DHCP and no cluster, so no check
    /// needs the server.
    /// </summary>
    public class iStarControllerValidationTests
    {
        /// <summary>
        /// Matched by its exact signature, a non-public instance method taking one
        /// IDataServiceObject, so the invoke calls this overload only.
        /// </summary>
        private static readonly MethodInfo ValidateMethod = typeof(iStarController).GetMethod(
            "Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null);

        private static readonly PropertyInfo StateProperty = typeof(DataServiceObject).GetProperty("State");

        // A controller being added, as the client's CreateObject hands it over: State New.
        private static iStarController Controller(ControllerTypes type)
        {
            iStarController controller = new iStarController();
            // Marks the controller as one being added; the type and settings are then set on that
            // new object.
            StateProperty.SetValue(controller, ObjectState.New);
            controller.ControllerType = type;
            controller.ClusterID = 0;
            controller.Enabled = true;
            controller.UseDHCP = true;
            // A non-zero MAC that the unchanged eX controller accepts, so a refusal comes from
            // what a test changes.
            controller.MACAddress = "0050F9900001";
            return controller;
        }

        // The message key of the refusal, or null when the controller passes.
        private static string Refusal(iStarController controller)
        {
            try
            {
                // Validate gets a null operator, so no check here depends on who saves.
                ValidateMethod.Invoke(controller, new object[] { null });
                return null;
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps whatever Validate throws in TargetInvocationException; any
                // other inner type or reason code fails the test instead of reading as a refusal.
                DataServiceException refusal = Assert.IsType<DataServiceException>(e.InnerException);
                Assert.Equal(DataServiceLayerExceptionCode.ValidationFailed, refusal.ReasonCode);
                return refusal.ResourceId;
            }
        }

        [Fact]
        public void SharedChecksRefuseABadClusterPrimaryPortOrPCMCIACard()
        {
            // Baseline: the unchanged controller passes, so each later key traces to the one
            // setting changed after it.
            Assert.Null(Refusal(Controller(ControllerTypes.iStarEX)));

            iStarController controller = Controller(ControllerTypes.iStarEdge);
            controller.ClusterID = -1;
            Assert.Equal("InvalidClusterOrController", Refusal(controller));

            controller = Controller(ControllerTypes.iStarEdge);
            controller.IPAddress = "10.1.2.3";
            // DHCP stays on while a fixed address is given, and the two together are refused.
            Assert.Equal("NoDHCPAndIPAddress", Refusal(controller));

            controller = Controller(ControllerTypes.iStarEdge);
            controller.UseDHCP = false;
            // With DHCP off the address must be valid, and three octets is not.
            controller.IPAddress = "10.1.2";
            Assert.Equal("IPAddressNotValid", Refusal(controller));

            controller = Controller(ControllerTypes.iStarCX);
            controller.PCMCIAIPAddress = "10.1.2.4";
            Assert.Equal("NoPCMCIAAndIPAddress", Refusal(controller));

            // The same controller keeps its PCMCIA address; once the card is installed, the
            // refusal moves from the missing card to the unreadable address.
            controller.PCMCIAInstalled = true;
            controller.PCMCIAIPAddress = "10.1.2.x";
            Assert.Equal("InvalidPCMCIA", Refusal(controller));
        }

        [Fact]
        public void OSIControllersNeedAnOSIMacOnceEnabledAndVideoControllersAnyNonZeroMac()
        {
            iStarController controller = Controller(ControllerTypes.iStarULE);
            controller.MACAddress = "0050F9C00000";
            Assert.Equal("InvalidOSIMACAddress", Refusal(controller));
            // Disabling the controller lifts the OSI MAC check, so the same MAC now passes.
            controller.Enabled = false;
            Assert.Null(Refusal(controller));

            controller = Controller(ControllerTypes.iStarEdge);
            controller.MACAddress = "001122334455";
            Assert.Equal("InvalidOSIMACAddress", Refusal(controller));

            controller = Controller(ControllerTypes.iStarEDGEV);
            controller.MACAddress = "001122334455";
            // A video model accepts a non-OSI MAC but refuses the all-zero one.
            Assert.Null(Refusal(controller));
            controller.MACAddress = "000000000000";
            Assert.Equal("InvalidMACAddress", Refusal(controller));
        }

        [Fact]
        public void OnlyTheEdgeAndVideoModelsTakeASecondEthernetPort()
        {
            // the eX's refusal: iStarControllerModelTypeTests
            iStarController controller = Controller(ControllerTypes.iStarEDGEE);
            // The octet 300 is out of range, and the refusal is about the address, not the port,
            // so this model takes a second port.
            controller.IPAddress2 = "10.1.2.300";
            Assert.Equal("IPAddressNotValid", Refusal(controller));
        }

        [Fact]
        public void UltraAndVideoModelsKeepTheIPACMOfflineSettingsInTheirBounds()
        {
            iStarController controller = Controller(ControllerTypes.iStarEdge);
            // One past the maximum constant, so the bound is inclusive of the maximum at most.
            controller.OfflineModeWaitTime = iStarController.OFFLINEMODEWAITTIME_MAXIMUM + 1;
            Assert.Equal("InvalidOfflineModeWaitTimeValue", Refusal(controller));

            controller = Controller(ControllerTypes.iStarEDGEEV);
            controller.OfflineModeNumberOfAdmittedCards = iStarController.OFFLINEMODENUMBEROFADMITTEDCARDS_MAXIMUM + 1;
            Assert.Equal("InvalidOfflineModeLastAdmittedCardNumberValue", Refusal(controller));

            controller = Controller(ControllerTypes.iStarEdge);
            controller.IPACMLatencyThreshold = iStarController.IPACMLATENCYTHRESHOLD_MINIMUM - 1;
            Assert.Equal("InvalidIPACMLatencyThresholdNumberValue", Refusal(controller));

            // the original models have no IP ACM offline mode
            controller.ControllerType = ControllerTypes.iStarPX;
            // The latency is still below its minimum, yet passing shows iStarPX skips these bounds
            // entirely.
            Assert.Null(Refusal(controller));
        }
    }
}
