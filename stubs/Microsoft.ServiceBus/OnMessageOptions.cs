// Stand-in for Microsoft.ServiceBus.Messaging.OnMessageOptions and ExceptionReceivedEventArgs (Azure
// Service Bus): how received messages are handed to a handler, and where its exceptions go.
using System;

namespace Microsoft.ServiceBus.Messaging
{
    public class OnMessageOptions
    {
        public OnMessageOptions()
        {
            AutoComplete = true;
            MaxConcurrentCalls = 1;
        }

        public bool AutoComplete { get; set; }

        public int MaxConcurrentCalls { get; set; }

        public event EventHandler<ExceptionReceivedEventArgs> ExceptionReceived;

        internal void RaiseExceptionReceived(object sender, Exception exception)
        {
            EventHandler<ExceptionReceivedEventArgs> handler = ExceptionReceived;
            if (handler != null)
            {
                handler(sender, new ExceptionReceivedEventArgs(exception));
            }
        }
    }

    /// <summary>
    /// Carries only the exception, unlike the Service Bus library, whose arguments also give the
    /// Action that was running when it was thrown.
    /// </summary>
    public class ExceptionReceivedEventArgs : EventArgs
    {
        public ExceptionReceivedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
