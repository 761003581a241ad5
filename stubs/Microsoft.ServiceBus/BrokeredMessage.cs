// Stand-in for Microsoft.ServiceBus.Messaging.BrokeredMessage (Azure Service Bus): a body with a label
// and properties.
using System.Collections.Generic;

namespace Microsoft.ServiceBus.Messaging
{
    public class BrokeredMessage
    {
        private readonly object _body;

        public BrokeredMessage(object serializableObject)
        {
            _body = serializableObject;
            Properties = new Dictionary<string, object>();
        }

        public IDictionary<string, object> Properties { get; private set; }

        public string Label { get; set; }

        public T GetBody<T>()
        {
            // Casts the stored object; the real client deserializes the body, readable only once.
            return (T)_body;
        }

        public BrokeredMessage Clone()
        {
            var copy = new BrokeredMessage(_body) { Label = Label };
            foreach (var property in Properties)
            {
                copy.Properties[property.Key] = property.Value;
            }

            return copy;
        }
    }
}
