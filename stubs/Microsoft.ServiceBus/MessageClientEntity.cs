// Stand-in for the Azure Service Bus message clients (MessageClientEntity, QueueClient, TopicClient,
// SubscriptionClient): sending hands the message to the receivers' handlers, one at a time, on a pool
// thread.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Microsoft.ServiceBus.Messaging
{
    public abstract class MessageClientEntity
    {
        public bool IsClosed { get; private set; }

        public void Close()
        {
            IsClosed = true;
        }
    }

    /// <summary>A receiving entity: its handler gets the messages one after the other.</summary>
    public abstract class ReceivingClientEntity : MessageClientEntity
    {
        private readonly object _deliveryLock = new object();
        private Action<BrokeredMessage> _handler;
        private OnMessageOptions _options;

        public void OnMessage(Action<BrokeredMessage> callback, OnMessageOptions options)
        {
            _handler = callback;
            _options = options ?? new OnMessageOptions();
        }

        internal void Deliver(BrokeredMessage message)
        {
            Action<BrokeredMessage> handler = _handler;
            // A message sent with no handler set, or to a closed client, is dropped; an Azure
            // queue or subscription keeps it until a receiver takes it.
            if (handler == null || IsClosed)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                // The lock runs handlers one at a time, whatever MaxConcurrentCalls the options
                // ask for.
                lock (_deliveryLock)
                {
                    try
                    {
                        handler(message);
                    }
                    catch (Exception ex)
                    {
                        _options.RaiseExceptionReceived(this, ex);
                    }
                }
            });
        }
    }

    public class QueueClient : ReceivingClientEntity
    {
        internal QueueClient(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        /// <summary>The client of the queue created through <see cref="NamespaceManager.CreateQueue"/>.</summary>
        public static QueueClient Create(string path)
        {
            return InProcessBus.Queues.GetOrAdd(path, p => new QueueClient(p));
        }

        public void Send(BrokeredMessage message)
        {
            Deliver(message);
        }
    }

    public class TopicClient : MessageClientEntity
    {
        internal TopicClient(string path)
        {
            Path = path;
            Subscriptions = new ConcurrentDictionary<string, SubscriptionClient>(StringComparer.OrdinalIgnoreCase);
        }

        public string Path { get; private set; }

        internal ConcurrentDictionary<string, SubscriptionClient> Subscriptions { get; private set; }

        public static TopicClient Create(string path)
        {
            return InProcessBus.Topics.GetOrAdd(path, p => new TopicClient(p));
        }

        /// <summary>Every subscription of the topic gets the message.</summary>
        public void Send(BrokeredMessage message)
        {
            foreach (SubscriptionClient subscription in Subscriptions.Values)
            {
                subscription.Deliver(message);
            }
        }
    }

    public class SubscriptionClient : ReceivingClientEntity
    {
        internal SubscriptionClient(string topicPath, string name)
        {
            TopicPath = topicPath;
            Name = name;
        }

        public string TopicPath { get; private set; }

        public string Name { get; private set; }
    }
}
