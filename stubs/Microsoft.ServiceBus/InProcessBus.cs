// Part of the stand-in for the Azure Service Bus client: the entities of the one in-process namespace.
using System;
using System.Collections.Concurrent;

namespace Microsoft.ServiceBus.Messaging
{
    internal static class InProcessBus
    {
        internal static readonly ConcurrentDictionary<string, QueueClient> Queues = new ConcurrentDictionary<string, QueueClient>(StringComparer.OrdinalIgnoreCase);
        internal static readonly ConcurrentDictionary<string, TopicClient> Topics = new ConcurrentDictionary<string, TopicClient>(StringComparer.OrdinalIgnoreCase);
    }
}
