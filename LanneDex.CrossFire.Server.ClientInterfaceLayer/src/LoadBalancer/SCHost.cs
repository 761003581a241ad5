using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer.LoadBalancer
{
    /// <summary>
    /// The notifier that stands for one host (virtual machine) of an elastic deployment: the sender of
    /// the <see cref="VirtualMachineMessage"/> notifications about it. One instance per host name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Server.ClientInterfaceLayer")]
    [Serializable]
    public class SCHost : INotifier
    {
        /// <summary>
        /// Names are compared ignoring case, so "vm01" and "VM01" share one instance. Entries are
        /// never removed for the life of the process.
        /// </summary>
        private static readonly ConcurrentDictionary<string, SCHost> _hosts = new ConcurrentDictionary<string, SCHost>(StringComparer.OrdinalIgnoreCase);

        private SCHost(string hostName)
        {
            HostName = hostName;
        }

        public static SCHost GetSCHost(string hostName)
        {
            // A null name is stored under the empty-string key instead of throwing.
            return _hosts.GetOrAdd(hostName ?? string.Empty, name => new SCHost(name));
        }

        [DataMember]
        public string HostName { get; private set; }

        /// <summary>
        /// The host name is the key that notifications about this host are matched on.
        /// </summary>
        public object NotificationKey { get { return HostName; } }

        public INotifier NotificationObject { get { return this; } }

        public INotifier OptimizedObject { get { return this; } }

        public INotifier NotificationObjectCheck { get { return this; } }

        [DataMember]
        public string ApplicationServer { get; set; }

        [DataMember]
        public Guid ContextId { get; set; }

        [DataMember]
        public RoutingInfo RoutingInfo { get; set; }

        public override string ToString()
        {
            return HostName;
        }
    }
}
