// Plain stand-in: the load balancer of the "LB" deployment, which is not rebuilt here; it dispatches on
// this server only, as SingletonLoadBalancer does.
namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    public class SCLoadBalancer : SingletonLoadBalancer
    {
        private static readonly SCLoadBalancer _instance = new SCLoadBalancer();

        private SCLoadBalancer()
        {
        }

        public static new SCLoadBalancer Instance
        {
            get { return _instance; }
        }
    }
}
