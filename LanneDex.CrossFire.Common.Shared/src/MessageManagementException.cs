/*
 * Defines a serializable ApplicationException subclass carrying a message and an optional inner
 * exception, with no extra state.
 */
using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Shared
{
    [Serializable()]
    public class MessageManagementException : System.ApplicationException
    {
        /// <summary>
        /// Chains to the two-argument constructor with a null inner exception.
        /// </summary>
        public MessageManagementException(string message) : this(message, null)
        { }

        public MessageManagementException(string message, Exception innerException) : base(message, innerException)
        { }

        /// <summary>
        /// Rebuilds the exception from serialized data.
        /// </summary>
        protected MessageManagementException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
