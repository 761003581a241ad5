using Microsoft.Synchronization.Data;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Encapsulates the Synchronization APIs from the Engine in order to be used by an external party such as
    /// MAS to perform a synchronization check at restore.
    /// </summary>
    public interface ISynchronizationProvisioningAPI
    { 
        /// <summary>
        /// Finds the scope by the restriction name. The restriction name is the object type fullname, or the
        /// lookup table name for the entity.
        /// </summary>
        /// <param name="typeName">Type being queried</param>
        SynchronizationScope FindScopeByTypeName(string typeName);
        /// <summary>
        /// The scope is looked up by its schema and name, not by type.
        /// </summary>
        SynchronizationScope FindScopeByScopeName(string schemaName, string scopeName);

        /// <summary>
        /// This method allows you to provision a new scope.
        /// </summary>
        string[] CreateNewScope(CreateNewScopeTableDescription[] newScopeTableDescriptions, string scopeName);
        
        /// <summary>
        /// With removeTrackingData set to false, the change-tracking data stays after the scope is
        /// deleted.
        /// </summary>
        void DeleteScope(SynchronizationScope scope, bool removeTrackingData);
    }
}
