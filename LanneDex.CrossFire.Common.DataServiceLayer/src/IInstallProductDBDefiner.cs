using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{ 
    /// <summary>
    /// This interface defines the methods used by installer critical operation in order to
    /// create new global operators, find the application server in database and partition
    /// </summary>
    public interface IInstallProductDBDefiner
    {
        /// <summary>
        /// The installer calls these during its critical operation to create global operators and
        /// to find the application server and partition by ID.
        /// </summary>
        List<CoreDSO> GetProductGlobalOperators(CoreDSO[] coreOperators);
        CoreDSO GetProductApplicationServer(int appServerID);
        CoreDSO GetProductPartition(int partitionID);
    }
}
