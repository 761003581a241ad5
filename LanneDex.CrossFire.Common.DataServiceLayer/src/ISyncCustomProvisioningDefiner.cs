namespace LanneDex.CrossFire.Common.DataServiceLayer
{ 
    /// <summary>
    /// Lets a module change the provisioning of its own sync scope.
    /// </summary>
    public interface ISyncCustomProvisioningDefiner
    {
        /// <summary>
        /// Returns the list of supported DSO types in your synchronization scope
        /// </summary>
        string[] SupportedTypes { get; }
        /// <summary>
        /// Returns a custom filter clause for your table or table-Valued function, if not defined return the default type
        /// </summary>
        /// <param name="currentType">Type currently being evaluated</param>
        /// <param name="defaultFilter">Default filter clause specified by Enterprise</param>
        string CustomFilterClause(string currentType, string defaultFilter);
        /// <summary>
        /// Returns a custom list of directions for your table or table-Valued function. Useful for linking columns for direction 
        /// parameters.
        /// 
        /// If this function returns null, it should be assumed that the column or columns being linked are called: 
        /// frs_{PRIMARYKEYSTORAGENAME}
        /// 
        /// If only one column is specified by the dev, it will also be assumed that the column is called frs_{PRIMARYKEYSTORAGENAME}
        /// </summary>
        /// <param name="currentType">Type currently being evaluated</param>
        /// <param name="defaultFilterProperties">Default filter properties
        /// specified by Enterprise</param>
        string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties);
        /// <summary>
        /// Returns a custom list of columns to sync for your table or view, otherwise returns the default properties specified in 
        /// the synchronizationscopedefiner
        /// </summary>
        /// <param name="currentType">Type currently being evaluated</param>
        /// <param name="defaultSyncProperties">Default filter properties
        /// specified by Enterprise</param>
        string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties);
    }

    /// <summary>
    /// When UseSupportedTypesOrderForScope is true, the order of SupportedTypes is the provisioning
    /// order. Listing a dependent table before the table it references may then fail.
    /// </summary>
    public interface ISyncCustomProvisioningDefinerWithOrder : ISyncCustomProvisioningDefiner
    {
        /// <summary>
        /// SupportedTypes order reflects scope provisioning order
        /// </summary>
        bool UseSupportedTypesOrderForScope { get; }
    }

    public interface ISyncCustomerProvisioningDefinerWithOverride : ISyncCustomProvisioningDefiner
    {
        /// <summary>
        /// Names the definer that this one replaces.
        /// </summary>
        string OverridesDefiner { get; }
    }

}
