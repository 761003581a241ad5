using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// The model types that 107's controller screens give a new iStarController (the encrypted and
    /// the unencrypted type of each screen, by its cluster's encryption setting), as
    /// iStarController.Validate takes them before a save: each reaches its model's checks.
    /// </summary>
    public class iStarControllerModelTypeTests
    {
        private static readonly MethodInfo ValidateMethod = typeof(iStarController).GetMethod(
            "Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null);

        private static readonly MethodInfo InitializeMethod = typeof(iStarController).GetMethod(
            "Initialize", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null);

        private static readonly MethodInfo ClusterInitializeMethod = typeof(Cluster).GetMethod(
            "Initialize", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null);

        private static readonly PropertyInfo StateProperty = typeof(DataServiceObject).GetProperty("State");

        private static readonly PropertyInfo PrimaryKeyProperties = typeof(DataServiceObject).GetProperty(
            "PrimaryKeyProperties", BindingFlags.Instance | BindingFlags.NonPublic);

        // A controller as the data service makes it (Initialize of a new object, without its
        // boards), then typed by its screen when the cluster has an encryption setting.
        private static iStarController NewController(ControllerTypes? screenType, int objectID = 0)
        {
            iStarController controller = objectID > 0 ? new iStarController(objectID) : new iStarController();
            StateProperty.SetValue(controller, ObjectState.New);
            InitializeMethod.Invoke(controller, new object[] { false });
            if (screenType.HasValue)
            {
                controller.ControllerType = screenType.Value;
            }
            controller.Enabled = true;
            controller.UseDHCP = true;
            controller.MACAddress = "0050F9900001";
            return controller;
        }

        // The message key of the refusal, or null when the controller passes.
        private static string Refusal(iStarController controller, IDataServiceObject currentOperator)
        {
            try
            {
                ValidateMethod.Invoke(controller, new object[] { currentOperator });
                return null;
            }
            catch (TargetInvocationException e)
            {
                DataServiceException refusal = Assert.IsType<DataServiceException>(e.InnerException);
                Assert.Equal(DataServiceLayerExceptionCode.ValidationFailed, refusal.ReasonCode);
                return refusal.ResourceId;
            }
        }

        [Fact]
        public void UltraVideoAndLiteControllersMovedToAnotherPartitionNeedTheOperatorsRight()
        {
            // IStarUltraClientComponent, IStarVideoClientComponent, IStarUltraLiteClientComponent
            ControllerTypes[] screenTypes =
            {
                ControllerTypes.iStarUltra, ControllerTypes.iStarUltraE,
                ControllerTypes.IStarUltraVideo, ControllerTypes.iStarUltraVideoE,
                ControllerTypes.iStarUltraLite, ControllerTypes.IStarUltraLiteE,
            };
            // an operator, ready as the client readies the one logged in, whom no privilege grants
            // anything
            Operator operatorWithoutRights = new Operator();
            operatorWithoutRights.CacheActivePrivileges();

            foreach (ControllerTypes type in screenTypes)
            {
                // saved in partition 1, then read back with its key column as the persistence
                // engine hands it over
                iStarController controller = NewController(type, 5);
                controller.PartitionID = 1;
                StateProperty.SetValue(controller, ObjectState.Unchanged);
                PrimaryKeyProperties.SetValue(controller, new[] { "ObjectID" });

                controller.PartitionID = 2;
                Assert.Equal("NoPrivToChangeFromPartition", Refusal(controller, operatorWithoutRights));
            }
        }

        [Fact]
        public void ANewClusterEncryptsAndAnUnencryptedClusterTakesControllers()
        {
            // a new cluster as the data service makes it: the controller screens type a controller
            // under it with their encrypted board type (SetNewControllerType), and it takes one
            Cluster cluster = new Cluster();
            StateProperty.SetValue(cluster, ObjectState.New);
            ClusterInitializeMethod.Invoke(cluster, new object[] { false });
            Assert.Equal(EncryptionSettingValue.Encrypted, cluster.EncryptionSetting);
            Assert.True(cluster.CanAddControllerToCluster());

            // unencrypted, as the cluster screen sets it and the hardware pane and screens read it
            cluster.EncryptionSetting = EncryptionSettingValue.NonEncrypted;
            Assert.True(cluster.CanAddControllerToCluster());
        }

        [Fact]
        public void AVideoControllerTakesReaders()
        {
            // IStarVideoClientComponent under an encrypted cluster; the board screens ask this
            // before they offer a reader row
            iStarController video = NewController(ControllerTypes.IStarUltraVideo, 7);
            Assert.False(LanneDex.NextGen.Common.SecurityObjects.Validation.ReadersMaxedOutOniStar(video));
        }

        // A board of a controller typed by its screen, holding as many new readers as the board
        // screen has added, asked as that screen asks before it offers another reader row.
        private static bool BoardWithReadersIsFull(ControllerTypes screenType, bool ultra16Reader, int newReaders)
        {
            iStarController controller = NewController(screenType, 9);
            controller.Ultra16Reader = ultra16Reader;
            // the board as the persistence engine hands it over, with its key column
            iStarComBoard board = new iStarComBoard(3);
            PrimaryKeyProperties.SetValue(board, new[] { "ObjectID" });
            board.Controller = controller;
            controller.Container.Add(board);
            for (int i = 0; i < newReaders; i++)
            {
                iStarReader reader = new iStarReader();
                StateProperty.SetValue(reader, ObjectState.New);
                board.Container.Add(reader);
            }
            return LanneDex.NextGen.Common.SecurityObjects.Validation.ReadersMaxedOutOniStar(board);
        }

        [Fact]
        public void EncryptedUltraAndUltraLiteControllersTakeReadersUpToTheirLimit()
        {
            // IStarUltraClientComponent's unencrypted-cluster type: 32 readers
            Assert.False(BoardWithReadersIsFull(ControllerTypes.iStarUltraE, false, 31));
            Assert.True(BoardWithReadersIsFull(ControllerTypes.iStarUltraE, false, 32));
            // IStarUltraLiteClientComponent's types: 8 readers, 16 with Ultra16Reader
            Assert.False(BoardWithReadersIsFull(ControllerTypes.IStarUltraLiteE, false, 7));
            Assert.True(BoardWithReadersIsFull(ControllerTypes.IStarUltraLiteE, false, 8));
            Assert.False(BoardWithReadersIsFull(ControllerTypes.iStarUltraLite, true, 15));
            Assert.True(BoardWithReadersIsFull(ControllerTypes.iStarUltraLite, true, 16));
        }

        [Fact]
        public void OnlyTheEXIsRefusedASecondEthernetPort()
        {
            // IStareXClientComponent under an encrypted cluster
            iStarController eX = NewController(ControllerTypes.iStarReXplus);
            eX.IPAddress2 = "10.1.2.5";
            Assert.Equal("CannotSetPropertyforIstarEX", Refusal(eX, null));

            // IStarEdgeClientComponent under a cluster with no encryption setting leaves the type
            // a new controller starts with
            iStarController edge = NewController(null);
            edge.IPAddress2 = "10.1.2.5";
            Assert.Null(Refusal(edge, null));
        }
    }
}

namespace SecurityObjects.Tests
{
    /// <summary>
    /// Test double of the server's in-process session, which ClientServerConnection's "Local" mode finds
    /// under the server's name (registered below; App.config gives it a base address); an operator needs the connection.
    /// It holds no data: a collection asked for is empty, a hardware folder asked for by its ID is
    /// a folder of partition 1 (the folder a cluster is filed in), an object asked to be created is a
    /// new one of that type, any other request finds nothing.
    /// </summary>
    public class InProcessSession : IClientSession
    {
        public ServerResult ServiceRequest(string serviceName, string request, object[] args)
        {
            if (request == "Find" && args != null && args.Length > 2 && (args[0] as string) == typeof(LanneDex.NextGen.Common.SecurityObjects.HardwareFolder).FullName)
            {
                var folder = new LanneDex.NextGen.Common.SecurityObjects.HardwareFolder();
                folder["ObjectID"] = (int)((object[])args[2])[0];
                folder.PartitionID = 1;
                return new ServerResult(folder);
            }
            if (request == "Create" && args != null && args.Length > 0 && args[0] is string)
            {
                // a new object of the named type, as the data service makes it
                return new ServerResult(Activator.CreateInstance(TypeManager.Instance[(string)args[0]]));
            }
            if (request == "FindCollection" && args != null && args.Length > 0 && args[0] is string)
            {
                // as the data service returns it: the criteria it answers and a table with no rows
                Type type = TypeManager.Instance[(string)args[0]];
                DataServiceCollection found = new DataServiceCollection(type);
                found.Criteria = new CollectionCriteria(type, null);
                typeof(DataServiceCollection).GetProperty("DataTable").SetValue(found, new DataTable(type.Name), null);
                return new ServerResult(found);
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

    /// <summary>
    /// Puts the double in the type manager under the server session's name before any test runs, so the
    /// double never carries that name itself (the program's folder holds the test assemblies too).
    /// </summary>
    internal static class InProcessSessionRegistration
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register()
        {
            var types = (Dictionary<string, Type>)typeof(TypeManager).GetField("_typesByName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(TypeManager.Instance);
            lock (types)
            {
                types["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"] = typeof(InProcessSession);
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
