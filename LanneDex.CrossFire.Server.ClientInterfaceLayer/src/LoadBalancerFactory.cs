/*
 * Chooses the load-balancer implementation from the current CrossFire deployment type and holds
 * settings shared by the load-balancing code in this assembly.
 */
using System.Diagnostics;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    public static class LoadBalancerFactory
    {
        public static bool IsLoadBalanced
        {
            get
            {
                // True for exactly the two deployment types for which CurrentProvider returns an
                // instance.
                return CoreEnvironment.CrossfireDeployment == DeploymentType.LoadBalancer ||
                       CoreEnvironment.CrossfireDeployment == DeploymentType.SC;
            }
        }
        public static ILoadBalancer CurrentProvider
        {
            get
            {
                // SC maps to SingletonLoadBalancer and LoadBalancer to SCLoadBalancer; the names
                // cross over, so check callers before swapping them.
                if (CoreEnvironment.CrossfireDeployment == DeploymentType.SC)
                {
                    return SingletonLoadBalancer.Instance;
                }
                else if (CoreEnvironment.CrossfireDeployment == DeploymentType.LoadBalancer)
                {
                    return SCLoadBalancer.Instance;
                }
                // Any other deployment type gets null, so callers should check IsLoadBalanced or
                // test for null first.
                return null;
            }
        }

        internal static string RemoteProxyAccess = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// The switch level comes from the application configuration under the name LoadBalancer,
        /// and the description lists what each level shows.
        /// </summary>
        internal static TraceSwitch LoadBalancerTraceSwitch = new TraceSwitch("LoadBalancer", "Levels:\nWarning: Show CL messages\nInfo: Show notification routing\nVerbose:Show RemoteProxy invokes");
    }
}
