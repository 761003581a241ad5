// Stand-in for Microsoft.ServiceBus.Messaging.MessagingFactory (Azure Service Bus): opens clients of
// the in-process bus.
using System;

namespace Microsoft.ServiceBus.Messaging
{
    public class MessagingFactory
    {
        public static MessagingFactory Create()
        {
            return new MessagingFactory();
        }

        public SubscriptionClient CreateSubscriptionClient(string topicPath, string name, ReceiveMode receiveMode)
        {
            TopicClient topic;
            if (!InProcessBus.Topics.TryGetValue(topicPath, out topic))
            {
                throw new InvalidOperationException(string.Format("Topic {0} does not exist", topicPath));
            }
            // receiveMode is ignored here; Azure uses it to choose peek-lock or
            // receive-and-delete.
            return topic.Subscriptions.GetOrAdd(name, n => new SubscriptionClient(topicPath, n));
        }

        public void Close()
        {
        }
    }
}
