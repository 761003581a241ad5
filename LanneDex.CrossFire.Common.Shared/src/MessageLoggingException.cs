/*
 * Defines a serializable ApplicationException subclass carrying a message and an optional inner
 * exception, with no extra state.
 */
using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Shared
{
    [Serializable()]
    public class MessageLoggingException : System.ApplicationException
    {
        /// <summary>
        /// Chains to the two-argument constructor with a null inner exception.
        /// </summary>
        public MessageLoggingException(string message) : this(message, null)
        { }

        public MessageLoggingException(string message, Exception innerException) : base(message, innerException)
        { }

        /// <summary>
        /// Rebuilds the exception from serialized data.
        /// </summary>
        protected MessageLoggingException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
