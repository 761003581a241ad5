using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace CommonMisc.Tests
{
    public class HardwareDriverStatusTests
    {
        // The drivers as the data service lists them, in ObjectID order: the driver named "Beta"
        // comes first there, but second when sorted by DriverType.
        [Fact]
        public void TheStatusIsWrittenToTheDriverOfTheGivenName()
        {
            DriverSession.Register();
            // an earlier test may have made the connection already; the next use makes it anew
            typeof(ClientServerConnection).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(AuditUtility).GetField("_cache", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            DriverSession.Updated.Clear();

            AuditUtility.UpdateHardwareDrivers("Alpha", DriverStatus.Running, false);

            ObjectKey key = Assert.Single(DriverSession.Updated);
            Assert.Equal(new ObjectKey(typeof(HardwareDriver), 2), key);
        }
    }

    /// <summary>
    /// Test double of the server's in-process session that ClientServerConnection's "Local" mode
    /// finds under the server's name (App.config gives the double a base address): it lists two
    /// drivers, both with status Unknown, and records the keys of the objects it is asked to update.
    /// </summary>
    public class DriverSession : IClientSession
    {
        public static readonly List<ObjectKey> Updated = new List<ObjectKey>();

        /// <summary>
        /// Puts the double in the type manager under the server session's name, for the
        /// connection made after it.
        /// </summary>
        public static void Register()
        {
            var types = (Dictionary<string, Type>)typeof(TypeManager).GetField("_typesByName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(TypeManager.Instance);
            lock (types)
            {
                types["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"] = typeof(DriverSession);
            }
        }

        public ServerResult ServiceRequest(string serviceName, string request, object[] args)
        {
            if (request == "FindCollection" && args != null && args.Length > 0 && (args[0] as string) == typeof(HardwareDriver).FullName)
            {
                DataTable table = new DataTable("HardwareDriver");
                table.Columns.Add("ObjectID", typeof(int));
                table.Columns.Add("DriverType", typeof(string));
                table.Columns.Add("DriverStatus", typeof(int));
                table.PrimaryKey = new[] { table.Columns["ObjectID"] };
                table.Rows.Add(1, "Beta", (int)DriverStatus.Unknown);
                table.Rows.Add(2, "Alpha", (int)DriverStatus.Unknown);
                table.AcceptChanges();
                DataServiceCollection found = new DataServiceCollection(typeof(HardwareDriver));
                found.Criteria = new CollectionCriteria(typeof(HardwareDriver), null);
                typeof(DataServiceCollection).GetProperty("DataTable").SetValue(found, table, null);
                return new ServerResult(found);
            }
            if (request == "UpdateObject" && args != null && args.Length > 0)
            {
                lock (Updated)
                {
                    Updated.Add((ObjectKey)args[0]);
                }
            }
            return new ServerResult((object)null);
        }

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
