using System;
using System.Collections.Generic;
using System.IO;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace Actions.Tests
{
    /// <summary>
    /// An event action as the server runs it: it finds its event through the connection, changes it and
    /// saves it.
    /// </summary>
    public class EventActionExecuteTests
    {
        public EventActionExecuteTests()
        {
            TypeManager.Instance.LoadAllAssemblies(Path.GetDirectoryName(new Uri(typeof(TypeManager).Assembly.CodeBase).LocalPath), false);
        }

        [Fact]
        public void PulseEvent_WithoutAnActivationTime_SavesTheEventActiveFromNow()
        {
            var pulse = new PulseEvent { TargetId = 5, TargetType = typeof(XFEvent).FullName };
            DateTime before = DateTime.UtcNow.AddSeconds(-1);

            pulse.Execute();

            var saved = Assert.IsAssignableFrom<IXFEvent>(Assert.Single(InProcessSession.Persisted));
            Assert.InRange(saved.ActivationDateTime, before, DateTime.UtcNow.AddSeconds(1));
        }
    }

    /// <summary>
    /// Test double of the server the action runs against, reached through ClientServerConnection's
    /// in-process connection, which finds it under the server session's name (registered below; App.config
    /// gives it a base address). An event asked for by its key is a new event of that ID; an object of
    /// another type asked for by its key is the one a test put in Found for that type; an object saved
    /// is kept in Persisted, a journal entry notified in Notified; any other request finds nothing.
    /// </summary>
    public class InProcessSession : IClientSession
    {
        public static readonly List<object> Persisted = new List<object>();
        public static readonly List<object> Notified = new List<object>();
        public static readonly Dictionary<Type, object> Found = new Dictionary<Type, object>();

        public ServerResult ServiceRequest(string serviceName, string request, object[] args)
        {
            if (request == "FindByPrimaryKey" && args != null && args.Length > 0 && args[0] is ObjectKey && ((ObjectKey)args[0]).ClassType == typeof(XFEvent))
            {
                return new ServerResult(new XFEvent((int)(((ObjectKey)args[0]).Values)[0]));
            }
            object found;
            if (request == "FindByPrimaryKey" && args != null && args.Length > 0 && args[0] is ObjectKey && Found.TryGetValue(((ObjectKey)args[0]).ClassType, out found))
            {
                return new ServerResult(found);
            }
            if (request == "PersistObject" && args != null && args.Length > 0)
            {
                Persisted.Add(args[0]);
            }
            if (request == "Notify" && args != null && args.Length > 0)
            {
                Notified.Add(args[0]);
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
