// Stand-in for Microsoft.ServiceBus.Messaging.ReceiveMode (Azure Service Bus).
namespace Microsoft.ServiceBus.Messaging
{
    public enum ReceiveMode
    {
        PeekLock,
        ReceiveAndDelete
    }
}
