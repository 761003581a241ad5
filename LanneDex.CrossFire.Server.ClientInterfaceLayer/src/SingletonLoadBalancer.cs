// Plain stand-in: the load balancers of the "SC" and "LB" deployments route notifications and proxied data
// requests between the machines of a scaled-out installation, which is not rebuilt here. This one
// dispatches on this server only: notifications go to this server's sessions, messages of the other
// machines arrive through the configured message broker.
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.ClientInterfaceLayer.LoadBalancer;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    public class SingletonLoadBalancer : ILoadBalancer
    {
        private static readonly SingletonLoadBalancer _instance = new SingletonLoadBalancer();

        protected SingletonLoadBalancer()
        {
        }

        public static SingletonLoadBalancer Instance
        {
            get { return _instance; }
        }

        public void Initialize()
        {
            MessageBroker broker = MessageBroker.Instance;
            if (broker != null && !broker.Initialized)
            {
                broker.InstanceID = Guid.NewGuid();
                broker.SetupMessageBroker();
            }
        }

        public void Shutdown()
        {
            MessageBroker broker = MessageBroker.Instance;
            if (broker != null && broker.Initialized)
            {
                broker.Dispose();
                broker.Initialized = false;
            }
        }

        public bool Notify(NotificationPackage package)
        {
            return ClientInterfaceEngine.Instance.Notify(package).Fault == null;
        }

        /// <summary>There are no other machines to filter on this server.</summary>
        public void ApplyScaleoutFilter(CollectionCriteria criteria)
        {
        }

        public ServerResult InvokeRemoteProxy(List<CoreDSO> dsos, List<string> properties, bool forceRefresh)
        {
            return new ServerResult(new NotSupportedException("Remote proxies of a scaled-out installation are not available on this server"));
        }
    }
}
