namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Calls run in order: InitializeBeforeDefaultProvisioning, then default provisioning, then
    /// InitializeAfterDefaultProvisioning. Running a hook out of this order causes an exception
    /// when provisioning runs.
    /// </summary>
    public interface ISyncScopeDefiner
    {
        /// <summary>
        /// Function called by TORLEVOSynchronizationAPI before running the provisioning routine for the given list of
        /// DSOTypes. This method allows you to add custom provisioning routines to your delivery. 
        /// Note that this method must be called before the provisioning call, otherwise an exception will be thrown
        /// when provisioning is performed
        /// </summary>
        /// <param name="serviceProvider">Provider containing creation of scopes and deletion of scopes</param>        
        void InitializeBeforeDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider);
        /// <summary>
        /// Function called by TORLEVOSynchronizationAPI after running the default provisioning routine for the given list of
        /// Type. This method allows you to add custom provisioning routines to your delivery. 
        /// Note that this method must be called after the provisioning call, otherwise an exception will be thrown
        /// when provisioning is performed
        /// </summary>
        /// <param name="serviceProvider">Provider containing creation of scopes and deletion of scopes</param>  
        void InitializeAfterDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider);
        /// <summary>
        /// Function that can be called by the provider in order to perform an initial synchronization
        /// </summary>
        void PerformInitialSynchronization(bool synchronous);
    }     
}
