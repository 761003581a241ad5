using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Names the <see cref="IStreamService"/> that serves a stream request and carries its arguments.
    /// Sent as the body of <see cref="IClientStream.ServiceRequestStream"/> and as the
    /// "Service-Bound-StreamRequestHeader" message header of <see cref="IClientStream.ServiceSendStream"/>.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    [KnownType("GetKnownTypes")]
    public class StreamHolder
    {
        public StreamHolder(Type serviceType, object argument)
            : this(serviceType, argument as object[] ?? new object[] { argument })
        {
        }

        public StreamHolder(Type serviceType, object[] arguments)
        {
            Type = serviceType.FullName;
            Arguments = arguments;
        }

        /// <summary>Full name of the stream service type, looked up through TypeManager.</summary>
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public object[] Arguments { get; set; }

        private static Type[] GetKnownTypes()
        {
            return ServiceKnownTypesProvider.GetKnownTypes();
        }
    }
}
