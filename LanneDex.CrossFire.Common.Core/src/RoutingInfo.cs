/*
 * Holds routing data: URI strings, a partition number, and Guid arrays for workstations, load
 * balancers, operators and a channel filter. Two computed flags report whether some of those
 * arrays are non-empty. They carry no DataMember, so they are recomputed after deserialization
 * rather than stored.
 */
using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [Serializable]
    public class RoutingInfo
    {
        public RoutingInfo()
        {
        }

        public RoutingInfo(int routingPartitionId)
        {
            RoutingPartitionID = routingPartitionId;
        }

        /// <summary>
        /// RoutingUris is null in a new instance, so the array is always sized to the input. A null
        /// input leaves it null, an empty input gives an empty array, and a null element throws
        /// from ToString.
        /// </summary>
        public RoutingInfo(Uri[] routingUris)
        {
            if (routingUris != null)
            {
                if (RoutingUris == null)
                {
                    RoutingUris = new string[routingUris.Length];
                }

                for (int i = 0; i < routingUris.Length; i++)
                {
                    RoutingUris[i] = routingUris[i].ToString();
                }
            }
        }

        /// <summary>
        /// Specifies that a custom routing rule is in place
        /// </summary>
        public bool HasCustomRouting
        {
            // LoadBalancerRouting, RoutingUris and RoutingPartitionID do not count here. A lone
            // one-element ChannelNotificationFilter makes this true while HasClientOnlyRouting
            // stays false.
            get
            {
                return (
                    (OperatorRouting != null && OperatorRouting.Length > 0) ||
                    (WorkstationRouting != null && WorkstationRouting.Length > 0) ||
                    (ChannelNotificationFilter != null && ChannelNotificationFilter.Length > 0)
                );
            }
        }

        /// <summary>
        /// Specifies that a filter on who is listening has been defined
        /// </summary>
        public bool HasClientOnlyRouting
        {
            get
            {
                return (
                    (OperatorRouting != null && OperatorRouting.Length > 0) ||
                    (WorkstationRouting != null && WorkstationRouting.Length > 0)
                );
            }
        }

        [DataMember]
        public string[] RoutingUris { get; set; }

        [DataMember]
        public int RoutingPartitionID { get; set; }

        [DataMember]
        public Guid[] WorkstationRouting { get; set; }

        [DataMember]
        public Guid[] LoadBalancerRouting { get; set; }

        /// <summary>
        /// List of Operator Guids used for targetted notification
        /// </summary>
        [DataMember]
        public Guid[] OperatorRouting { get; set; }

        [DataMember]
        public Guid[] ChannelNotificationFilter { get; set; }
    }
}
