using System.ServiceModel;
using System.ServiceModel.Description;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.All)]
    [FactoryServiceInterface("LanneDex.CrossFire.Server.ClientInterfaceLayer.LoadBalancerFactory", "CurrentProvider")]
    public interface ILoadBalancer
    {
        void Initialize();
        void Shutdown();

        bool Notify(NotificationPackage package);


        // allow the settings for a scaleout filter to be passed through to the loadbalancer
        void ApplyScaleoutFilter(CollectionCriteria criteria);

        // endpoint for the InvokeRemoteProxy to be used for serverside and external calls
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.ClientOrServiceAccount)]
        ServerResult InvokeRemoteProxy(List<CoreDSO> dsos, List<string> properties, bool forceRefresh);
    }
}
