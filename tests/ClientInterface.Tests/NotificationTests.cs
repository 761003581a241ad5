/*
 * Checks that the server engine's Notify reaches a callback registered through the client
 * connection only for the types, and properties, it was registered for. Each test registers a
 * handler through ClientServerConnection, then calls ClientInterfaceEngine.Notify with an object
 * key and event args, and waits on an event that the handler sets.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>
    /// Plain types used only as notification type names; SpecialWidget gives Widget a derived type.
    /// </summary>
    public class Widget { }

    public class SpecialWidget : Widget { }

    public class Gadget { }

    [Collection("Local server")]
    public class NotificationTests
    {
        [Fact]
        public void EngineDeliversNotificationToClientRegisteredForItsType()
        {
            ManualResetEvent received = new ManualResetEvent(false);
            object sender = null;
            // in Local mode the registration goes to the server's in-process ClientSession
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new[] { typeof(GreetingService).FullName },
                (s, e) => { sender = s; received.Set(); }, NotificationReturn.Actual);

            // No client registered for this type, so the engine reports no fault and the 500 ms
            // wait below must time out.
            ServerResult other = ClientInterfaceEngine.Instance.Notify(new ObjectKey(typeof(UnmarkedService), new object[] { 1 }),
                new ObjectCreatedEventArgs(typeof(UnmarkedService), Guid.Empty, "tx"), false);
            Assert.Null(other.Fault);
            Assert.False(received.WaitOne(500));

            ServerResult result = ClientInterfaceEngine.Instance.Notify(new ObjectKey(typeof(GreetingService), new object[] { 7 }),
                new ObjectCreatedEventArgs(typeof(GreetingService), Guid.Empty, "tx"), false);

            Assert.Null(result.Fault);
            Assert.True(received.WaitOne(5000));
            // The handler's sender is the ObjectKey given to Notify, and its NotificationKey is
            // the type's full name.
            ObjectKey key = Assert.IsType<ObjectKey>(sender);
            Assert.Equal(typeof(GreetingService).FullName, key.NotificationKey);
        }

        [Fact]
        public void HandlerForSeveralTypesGetsTheChangesOfThePropertiesListedForEachType()
        {
            ManualResetEvent received = new ManualResetEvent(false);
            // one property list per type, in the order of the types; Widget has a derived type
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new[] { typeof(Widget).FullName, typeof(Gadget).FullName },
                (s, e) => received.Set(), NotificationReturn.Actual,
                new List<string[]> { new[] { "Colour" }, new[] { "Size" } });

            // Only Gadget's Size changes, which is in Gadget's list, the second one, so the
            // handler fires.
            ServerResult result = ClientInterfaceEngine.Instance.Notify(new ObjectKey(typeof(Gadget), new object[] { 3 }),
                new ObjectChangedEventArgs(typeof(Gadget), Guid.Empty, "tx", new[] { new PropertyChangedEventArgs("Size", 1, 2) }), false);

            Assert.Null(result.Fault);
            Assert.True(received.WaitOne(5000));
        }
    }
}
