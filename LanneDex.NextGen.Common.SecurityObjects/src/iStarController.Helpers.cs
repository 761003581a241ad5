using System.Net.Sockets;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The container and address-family helpers that the partition change and Validate call.
    public partial class iStarController
    {
        // Adds each object of a fetched collection to this controller's container once, then
        // releases the collection.
        private void AddToContainer(DataServiceCollection objects)
        {
            if (objects == null)
                return;
            foreach (IDataServiceObject dsObject in objects)
            {
                if (!Container.Contains(dsObject))
                    Container.Add(dsObject);
            }
            objects.Dispose();
        }

        // Boards and intrusion zones move to the new partition along with the controller.
        private void UpdatePartitionAndAddToContainer(DataServiceCollection objects, int newPartitionID)
        {
            if (objects == null)
                return;
            foreach (IDataServiceObject dsObject in objects)
            {
                if (dsObject is iStarBoard)
                    (dsObject as iStarBoard).PartitionID = newPartitionID;
                else if (dsObject is iStarIntrusionZone)
                    (dsObject as iStarIntrusionZone).PartitionID = newPartitionID;
            }
            AddToContainer(objects);
        }

        // The family of an address as written; text that is no address counts as IPv4.
        private static AddressFamily IpType(string address)
        {
            System.Net.IPAddress parsed;
            if (System.Net.IPAddress.TryParse(address, out parsed))
                return parsed.AddressFamily;
            return AddressFamily.InterNetwork;
        }

        // The communication mode that ValidateSetCommuncationMode gives an address of this family.
        private static IPAddressFamily IPAddressFamilyFromAddressFamily(AddressFamily family)
        {
            return family == AddressFamily.InterNetworkV6 ? IPAddressFamily.IPV6 : IPAddressFamily.IPV4;
        }

        private static bool IsIPv6(IPAddressFamily family)
        {
            return family == IPAddressFamily.IPV6 || family == IPAddressFamily.IPV6 || family == IPAddressFamily.IPV6;
        }

        // A controller talks in its cluster's family: once the cluster's primary has a family, a
        // member of the other family is rejected.
        private void CheckControllerMatchesAddressFamilyOfCluster()
        {
            IPAddressFamily clusterFamily = ClusterIPAddressFamily;
            if (clusterFamily == IPAddressFamily.Unspecified || clusterFamily == IPAddressFamily.Unknown)
                return;
            if (IsIPv6(clusterFamily) != IsIPv6(CommunicationMode))
            {
                DataServiceException ex = new DataServiceException("ClusterIPAddressFamilyMustMatch", typeof(iStarController));
                ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
                throw ex;
            }
        }
    }
}
