using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Exposes the shared partition helpers and the current operator as a persistent service
    /// object, so clients reach partition answers through the data service layer.
    /// </summary>
    [Serializable]
    [PersistentClass("PartitionService")]
    public class PartitionService : DataServiceObject, ObjectDefinitions.IPartitionService
    {

        /// <summary>
        /// Returns true is we are running in a partitioned system.
        /// </summary>
        /// <returns>True if running in a partitioned system, false otherwise.</returns>
        public bool IsPartitionedSystem
        {
            // Evaluated on every read, so a change to partitioning shows up without recreating
            // this service.
            get { return Partition.IsPartitionedSystem(); }
        }

        /// <summary>
        /// Gets the partition name from the ID.
        /// </summary>
        /// <returns>The partition name, empty string if partition not found.</returns>
        public string GetPartitionName(int partitionID)
        {
            // Delegates to the shared helper; an unknown ID yields an empty string rather than an
            // exception.
            return Partition.GetPartitionName(partitionID);
        }

        /// <summary>
        /// Takes a data service object and converts it to human readable format prepending partition name where it is possible.
        /// </summary>
        /// <param name="dso">The data service object to convert.</param>
        /// <returns>The human readable object name.</returns>
        public string GetObjectName(IDataServiceObject dso)
        {
            return Partition.GetObjectName(dso);
        }

        #region IPartitionService Members

        /// <summary>
        /// Retrieves the current operator object.
        /// </summary>
        public ObjectDefinitions.IOperator CurrentOperator
        {
            get
            {
                // Looked up on every read, so the result follows whoever is signed in when the
                // property is read.
                return LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator();
            }
        }

        #endregion
    }
}
