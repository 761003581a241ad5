// Stand-in for Microsoft.ServiceBus.NamespaceManager (Azure Service Bus): manages the queues, topics
// and subscriptions of the in-process bus.
using Microsoft.ServiceBus.Messaging;

namespace Microsoft.ServiceBus
{
    public class NamespaceManager
    {
        public static NamespaceManager Create()
        {
            return new NamespaceManager();
        }

        public bool QueueExists(string path)
        {
            return InProcessBus.Queues.ContainsKey(path);
        }

        public void CreateQueue(string path)
        {
            // An existing queue is left as it is; Azure throws
            // MessagingEntityAlreadyExistsException.
            InProcessBus.Queues.TryAdd(path, new QueueClient(path));
        }

        public bool TopicExists(string path)
        {
            return InProcessBus.Topics.ContainsKey(path);
        }

        public void CreateTopic(string path)
        {
            InProcessBus.Topics.TryAdd(path, new TopicClient(path));
        }

        public bool SubscriptionExists(string topicPath, string name)
        {
            TopicClient topic;
            return InProcessBus.Topics.TryGetValue(topicPath, out topic) && topic.Subscriptions.ContainsKey(name);
        }

        public void CreateSubscription(string topicPath, string name)
        {
            InProcessBus.Topics[topicPath].Subscriptions.TryAdd(name, new SubscriptionClient(topicPath, name));
        }
    }
}
