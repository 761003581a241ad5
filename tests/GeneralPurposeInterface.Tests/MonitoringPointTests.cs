/*
 * Checks that a new monitoring point contained in a device takes the device's partition when it is
 * validated. The server is replaced by a session double. Register puts DeviceSession in the type
 * manager under the server session's name. The device lookup made during validation then reaches
 * the double and gets back a device of partition 3, which replaces the point's own partition 1.
 * The double answers only a FindByPrimaryKey for device 7; every other request gets a null result.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using Xunit;
using BiDirectionalDevice = LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalDevice;
using BiDirectionalMonitoringPoint = LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint;

namespace GeneralPurposeInterface.Tests
{
    // 115's monitoring point as the persist step validates it before its first save.
    public class MonitoringPointTests
    {
        [Fact]
        public void ANewPointUnderADeviceTakesTheDevicesPartition()
        {
            // Must run before validation, so that the connection's lookup resolves the server
            // session's name to the double.
            DeviceSession.Register();
            BiDirectionalDevice device = new BiDirectionalDevice();
            // The ID must equal DeviceID, the only key the double answers.
            device["ObjectID"] = DeviceSession.DeviceID;
            BiDirectionalMonitoringPoint point = new BiDirectionalMonitoringPoint();
            // State is set to New through reflection, the state a point has before its first save.
            typeof(DataServiceObject).GetProperty("State").SetValue(point, ObjectState.New);
            // Partition 1 differs from the device's 3, so the final assertion shows the value was
            // replaced, not kept.
            point.PartitionID = 1;
            device.Container.Add(point);

            // Validate is non-public and takes one IDataServiceObject, so it is found by that
            // signature and invoked with a null argument.
            typeof(BiDirectionalMonitoringPoint).GetMethod("Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null)
                .Invoke(point, new object[] { null });

            Assert.Equal(DeviceSession.PartitionID, point.PartitionID);
        }
    }

    /// <summary>
    /// Test double of the server's in-process session that ClientServerConnection's "Local" mode
    /// finds under the server's name (App.config gives the double a base address): it holds one
    /// device, of partition 3; any other request finds nothing.
    /// </summary>
    public class DeviceSession : IClientSession
    {
        public const int DeviceID = 7;
        public const int PartitionID = 3;

        /// <summary>
        /// Puts the double in the type manager under the server session's name, for the
        /// connection made after it.
        /// </summary>
        public static void Register()
        {
            // Reads the private _typesByName dictionary of the TypeManager singleton and writes to
            // it directly, with the dictionary locked while it changes.
            var types = (Dictionary<string, Type>)typeof(TypeManager).GetField("_typesByName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(TypeManager.Instance);
            lock (types)
            {
                // Replaces any type already registered under that name, for as long as the process
                // runs.
                types["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"] = typeof(DeviceSession);
            }
        }

        public ServerResult ServiceRequest(string serviceName, string request, object[] args)
        {
            // Any request other than FindByPrimaryKey, or one whose first argument is not an
            // ObjectKey, gets a null key and falls through to the null result.
            ObjectKey key = request == "FindByPrimaryKey" && args != null && args.Length > 0 ? args[0] as ObjectKey : null;
            // Values[0] is compared with Equals against a boxed int, so an int 7 matches; a 7 of
            // another numeric type such as long would not.
            if (key != null && key.ClassType == typeof(BiDirectionalDevice) && key.Values[0].Equals(DeviceID))
            {
                // A fresh device is built for each matching lookup, with the fixed ID and
                // partition 3.
                BiDirectionalDevice device = new BiDirectionalDevice();
                device["ObjectID"] = DeviceID;
                device.PartitionID = PartitionID;
                return new ServerResult(device);
            }
            // The cast picks ServerResult's object constructor, so the result carries null.
            return new ServerResult((object)null);
        }

        /// <summary>
        /// The remaining members return null results, an empty list or nothing. Only
        /// ServiceRequest, and ServiceRequestInterop which forwards to it, ever answer with a
        /// device.
        /// </summary>
        public ServerResult Ping(ClientInfo clientInfo) { return new ServerResult((object)null); }
        public void UnregisterTypeLevelNotification(string eventArgsType, string[] typesToRemove) { }
        public void RegisterTypeLevelNotification(string[] typesRequested, string eventArgsType, NotificationReturn notificationReturnOptions, List<string[]> filterNotificationBy, bool overwriteExistingRegistration) { }
        public ServerResult ServiceRequestInterop(string serviceName, string request, object[] args) { return ServiceRequest(serviceName, request, args); }
        public List<ClientInfo> GetClientsInfo() { return new List<ClientInfo>(); }
        public IWorkstation GetWorkstation() { return null; }
        public ServerResult NegotiateKeyExchange(System.Security.Cryptography.RSAParameters clientParams) { return new ServerResult((object)null); }
        public ServerResult ServiceRequestBasic(byte[] requestData, bool isInterop) { return new ServerResult((object)null); }
        public ServerResult ValidateUser(byte[] encryptedUserName, byte[] encryptedPassword) { return new ServerResult((object)null); }
        public ServerResult ValidateCustomUser(string usernameTag, byte[] encryptedPassword) { return new ServerResult((object)null); }
    }
}
