namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Interface to listen for synchronization provisioning APIs
    /// </summary>
    public interface ISyncEventHandler
    {           
        /// <summary>
        /// Function called by scope definer used to initialize class
        /// </summary>
        void Initialize();        
    }
}
