/*
 * Exercises the server's service dispatch. A request names a service interface by its full name
 * and a method, and the dispatcher finds the single implementation, checks the
 * ServiceRequestEnabled attribute of the interface or the method against the caller type, and
 * invokes the method. The services below cover a method-level override, an interface without the
 * attribute, an interface with two implementations, and overloads with different authorised
 * callers. A request that runs returns the method's own value; one that is refused or fails
 * returns a ServerResult carrying a Fault or the thrown Exception.
 */
using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>
    /// The interface attribute holds for each method that has no attribute of its own.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.AppServer)]
    public interface IGreetingService
    {
        string Greet(string name);

        /// <summary>
        /// The method's attribute decides for this method: a remote client is refused, a named-pipe
        /// process is allowed.
        /// </summary>
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Service)]
        string ServiceHostOnly(string name);

        /// <summary>
        /// Throws, so that a test can see the exception come back inside the ServerResult instead
        /// of propagating.
        /// </summary>
        string Fail(string message);
    }

    /// <summary>The one implementation, reached through its static Instance as the dispatcher looks for it.</summary>
    public class GreetingService : IGreetingService
    {
        private static readonly GreetingService _instance = new GreetingService();

        public static GreetingService Instance
        {
            get { return _instance; }
        }

        public string Greet(string name)
        {
            return "Hello " + name;
        }

        public string ServiceHostOnly(string name)
        {
            return "host " + name;
        }

        public string Fail(string message)
        {
            throw new InvalidOperationException(message);
        }
    }

    /// <summary>
    /// Has no ServiceRequestEnabled attribute, so every request to it is refused as NOT_AUTHORIZED,
    /// even from an application server.
    /// </summary>
    public interface IUnmarkedService
    {
        string Greet(string name);
    }

    public class UnmarkedService : IUnmarkedService
    {
        public string Greet(string name)
        {
            return name;
        }
    }

    /// <summary>
    /// Open to all callers, but it has two implementing classes, so the dispatcher cannot pick one
    /// and answers with a CROSSFIRE_SERVICE_EXCEPTION fault.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.All)]
    public interface ITwiceImplementedService
    {
        string Greet(string name);
    }

    public class FirstImplementation : ITwiceImplementedService
    {
        public string Greet(string name) { return "first"; }
    }

    public class SecondImplementation : ITwiceImplementedService
    {
        public string Greet(string name) { return "second"; }
    }

    /// <summary>
    /// The argument types pick the overload of Lookup, and with it the attribute that is checked.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.AppServer)]
    public interface ILookupService
    {
        string Lookup(int id);

        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Service)]
        string Lookup(string name);
    }

    public class LookupService : ILookupService
    {
        public string Lookup(int id) { return "id " + id; }

        public string Lookup(string name) { return "name " + name; }
    }

    [Collection("Local server")]
    public class ServiceRequestTests
    {
        /// <summary>
        /// Calls the dispatcher directly with a caller type of the test's choosing, without going
        /// through a session.
        /// </summary>
        private static object Invoke(Type service, string request, object[] args, ClientType caller)
        {
            return ServiceRequestUtil.InvokeService(service.FullName, request, args, caller);
        }

        [Fact]
        public void ClientSessionDispatchesRequestToServiceFoundByTypeManager()
        {
            // the server's in-process session, as ClientServerConnection sets it up in Local mode
            ClientSession session = new ClientSession();
            // The session gets its client info, with caller type LocalServerProcess, through Ping
            // before the request is made.
            session.Ping(new ClientInfo { ApplicationName = "ClientInterface.Tests", ClientType = ClientType.LocalServerProcess });

            ServerResult result = session.ServiceRequest(typeof(IGreetingService).FullName, "Greet", new object[] { "operator" });

            Assert.Null(result.Fault);
            Assert.Null(result.Exception);
            Assert.Equal("Hello operator", result.OperationResult);
        }

        [Fact]
        public void EngineRunsRequestAddressedToItsOwnMachine()
        {
            // the server engine runs a request addressed to its own machine as an application server caller
            ServerResult result = ClientInterfaceEngine.Instance.RemoteServiceRequest(
                CoreEnvironment.MachineName, typeof(IGreetingService).FullName, "Greet", new object[] { "operator" });

            Assert.Null(result.Fault);
            Assert.Null(result.Exception);
            Assert.Equal("Hello operator", result.OperationResult);
        }

        [Fact]
        public void ServiceWithoutServiceRequestEnabledIsRefused()
        {
            ServerResult result = Assert.IsType<ServerResult>(Invoke(typeof(IUnmarkedService), "Greet", new object[] { "x" }, ClientType.ApplicationServer));

            Assert.Equal("NOT_AUTHORIZED", result.Fault.ResourceId);
        }

        [Fact]
        public void MethodAttributeDecidesWhichCallersMayRunIt()
        {
            // A remote client is not among the callers that the method's attribute allows.
            ServerResult refused = Assert.IsType<ServerResult>(Invoke(typeof(IGreetingService), "ServiceHostOnly", new object[] { "x" }, ClientType.RemoteClient));
            Assert.Equal("NOT_AUTHORIZED", refused.Fault.ResourceId);

            // On success the dispatcher returns the method's own string, not a ServerResult.
            Assert.Equal("host x", Invoke(typeof(IGreetingService), "ServiceHostOnly", new object[] { "x" }, ClientType.LocalNamedPipeProcess));
            // the server's own in-process session runs every service
            Assert.Equal("host x", Invoke(typeof(IGreetingService), "ServiceHostOnly", new object[] { "x" }, ClientType.Local));
        }

        [Fact]
        public void EachOverloadKeepsItsOwnAuthorizedCallers()
        {
            // The int argument selects Lookup(int), which the remote client may run.
            Assert.Equal("id 5", Invoke(typeof(ILookupService), "Lookup", new object[] { 5 }, ClientType.RemoteClient));

            // The string argument selects Lookup(string), and its method attribute refuses the
            // remote client.
            ServerResult refused = Assert.IsType<ServerResult>(Invoke(typeof(ILookupService), "Lookup", new object[] { "x" }, ClientType.RemoteClient));
            Assert.Equal("NOT_AUTHORIZED", refused.Fault.ResourceId);

            Assert.Equal("name x", Invoke(typeof(ILookupService), "Lookup", new object[] { "x" }, ClientType.LocalNamedPipeProcess));
        }

        [Fact]
        public void ServiceExceptionComesBackAsResult()
        {
            // The service's exception is caught and comes back in result.Exception with its
            // message, instead of being thrown to the caller.
            ServerResult result = Assert.IsType<ServerResult>(Invoke(typeof(IGreetingService), "Fail", new object[] { "broken" }, ClientType.ApplicationServer));

            Assert.IsType<InvalidOperationException>(result.Exception);
            Assert.Equal("broken", result.Exception.Message);
        }

        [Fact]
        public void InterfaceWithTwoImplementationsIsNotDispatched()
        {
            ServerResult result = Assert.IsType<ServerResult>(Invoke(typeof(ITwiceImplementedService), "Greet", new object[] { "x" }, ClientType.ApplicationServer));

            Assert.Equal("CROSSFIRE_SERVICE_EXCEPTION", result.Fault.ResourceId);
        }
    }
}
