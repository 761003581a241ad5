using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Services.Application_Server
{
    /// <summary>
    /// The class implements the ISyncScopeDefiner and ISyncCustomProvisioningDefiner extension interfaces which allow
    /// to extend or replace the standard processing of tracking tables, scopes, and provisioning.
    /// </summary>
    public class CoreApplicationServerCustomScope : ISyncScopeDefiner, ISyncCustomProvisioningDefiner
    {
        const string scopeName = "CUSTOMSCOPE_ACVSCORE_COREAPPLICATIONSERVER";
        /// <summary>
        /// Selects rows with IsGlobalPartition = 1 when this database's TORLEVOCore schema type is
        /// 'MAS', and rows with IsGlobalPartition = 0 otherwise, so a main server and a satellite
        /// each receive a different side of the same data.
        /// </summary>
        const string torlevoAppServerPartitionFilter = "[side].IsGlobalPartition = case when (select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS' then 1 else 0 end";
        /// <summary>
        /// Partitions are filtered through the AppServerPartitions tracking table, so only
        /// partitions owned by a membership row that passes the same MAS test are synced.
        /// </summary>
        const string torlevoPartitionFilter = "[side].ObjectID in (select PartitionOwnedID from Sync.DBO_AppServerPartitions_tracking where IsGlobalPartition=case when (select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS' then 1 else 0 end)";
        /// <summary>
        /// This is an equality with a subquery, so it requires exactly one default partition row
        /// for the chosen global flag; more than one such row makes the subquery fail.
        /// </summary>
        const string torlevoAppServerFilter = "[side].ObjectID = (select AppServerID from dbo.AppServerPartitions where IsDefaultPartition=1 and IsGlobalPartition=case when (select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS' then 1 else 0 end)";

        /// <summary>
        /// The method is called before the base class would decide that provisioning
        /// is needed and will perform the default provisioning.
        /// </summary>
        /// <param name="serviceProvider">ADO.NET based service provider.</param>
        public void InitializeBeforeDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
            // Scopes of all supported types need need to all exist and be valid so that we can do 
            // an early exit from the method. Multi-type sync is weaker than orginal single-type 
            // sync and scopes may become un-usable (when a type is changed) without the framework 
            // knowing about it.
            string[] types = this.SupportedTypes;
            // Every supported type must resolve to one and the same scope; a missing scope or two
            // different scope names force reprovisioning.
            string firstFoundScopeName = string.Empty;
            bool reprovisionNeeded = false;
            foreach (string type in types)
            {
                SynchronizationScope scope = serviceProvider.FindScopeByTypeName(type);
                if (scope == null)
                {
                    reprovisionNeeded = true;
                    break;
                }
                if (string.IsNullOrEmpty(firstFoundScopeName))
                {
                    firstFoundScopeName = scope.ScopeName;
                }
                else if (string.Compare(firstFoundScopeName, scope.ScopeName, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    reprovisionNeeded = true;
                    break;
                }
            }
            if (!reprovisionNeeded)
            {
                // Scopes are valid and the configured set of supported types has not changed.
                return;
            }
            // Scopes that need to exist may either not exist or be damaged. In the 
            // unknown-but-valid case, the most we can do without the risk of data 
            // corruption is to regenerate the scopes. ApplicationServer supports
            // only one scope so delete the ones that match the current types.
            foreach (string type in types)
            {
                // Deletion runs before creation, so no stale scope for any of the types survives
                // alongside the new one.
                SynchronizationScope scope = serviceProvider.FindScopeByTypeName(type);
                if (scope != null)
                {
                    serviceProvider.DeleteScope(scope, false);
                }
            }
            List<CreateNewScopeTableDescription> table = new List<CreateNewScopeTableDescription>();
            foreach (string type in types)
            {
                CreateNewScopeTableDescription item = new CreateNewScopeTableDescription();
                item.TypeName = type;
                table.Add(item);
            }
            // All types are placed in a single scope under the fixed scopeName.
            serviceProvider.CreateNewScope(table.ToArray(), scopeName);
        }

        /// <summary>
        /// The method is called after the base class has provisioned tracking tables
        /// and scopes.
        /// </summary>
        /// <param name="serviceProvider">ADO.NET based service provider.</param>
        public void InitializeAfterDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
        }

        /// <summary>
        /// Perform manual initial synchronization if enabled by the derived class.
        /// </summary>
        /// <param name="synchronous">If true do the initial synchronization synchronously.</param>
        public void PerformInitialSynchronization(bool synchronous)
        {
        }

        /// <summary>
        /// Allows to widen/narrow filter clauses on a per type basis for a defacto default type.
        /// This method is only apllicable to the ADO.NET Sync Framework.
        /// </summary>
        /// <param name="currentType">The full name of the current defacto default type.</param>
        /// <param name="defaultFilter">The default clause.</param>
        /// <returns>The updated filter clause to be used.</returns>
        public virtual string CustomFilterClause(string currentType, string defaultFilter)
        {
            // Types are matched by full type name with ordinal equality, so a renamed or moved
            // class falls through to the default filter.
            if (currentType == typeof(CorePartition).FullName)
            {
                return torlevoPartitionFilter;
            }
            if (currentType == typeof(CoreAppServerPartitions).FullName)
            {
                return torlevoAppServerPartitionFilter;
            }
            if(currentType == typeof(CoreApplicationServer).FullName)
            {
                return torlevoAppServerFilter;
            }
            return defaultFilter;
        }

        /// <summary>
        /// Allows to widen/narow the properties used to evaluate a filter for a defacto
        /// default type.
        /// This method is only apllicable to the ADO.NET Sync Framework.
        /// </summary>
        /// <param name="currentType">The full name of the current defacto default type.</param>
        /// <param name="defaultFilterProperties">The default list of properties for the filter.</param>
        /// <returns>The updated list of properties to be used for the filter.</returns>
        public virtual string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
        {
            if (currentType == typeof(CorePartition).FullName)
            {
                return new string[] { "ObjectID" };
            }
            if (currentType == typeof(CoreAppServerPartitions).FullName)
            {
                // These properties must cover every column that the matching filter clause
                // references on [side].
                return new string[] { "PartitionOwnedID", "IsGlobalPartition" };
            }
            if (currentType == typeof(CoreApplicationServer).FullName)
            {
                return new string[] { "ObjectID" };
            }
            return defaultFilterProperties;
        }

        /// <summary>
        /// Widens the properties to use for a defacto default sync type.
        /// This method is only apllicable to the ADO.NET Sync Framework.
        /// </summary>
        /// <param name="currentType">The full name of the defacto default type to handle.</param>
        /// <param name="defaultSyncProperties">The current set of sync properties.</param>
        /// <returns>The updated synchronization properties.</returns>
        public virtual string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
        {
            if (currentType == typeof(CoreApplicationServer).FullName)
            {
                // The two status columns are added only when they are absent, so repeated calls or
                // default lists that already contain them produce no duplicates.
                List<string> syncProperties = new List<string>(defaultSyncProperties);
                if (!syncProperties.Contains("SynchronizationState"))
                {
                    syncProperties.Add("SynchronizationState");
                }
                if (!syncProperties.Contains("SynchronizationQueueSize"))
                {
                    syncProperties.Add("SynchronizationQueueSize");
                }
                return syncProperties.ToArray();
            }
            return defaultSyncProperties;
        }

        /// <summary>
        /// Defines the list of types that this application will sync.
        /// This method is overridden to define the list of types to synchronize for this implementation.
        /// </summary>
        public virtual string[] SupportedTypes
        {
            get
            {
                // The scope check in InitializeBeforeDefaultProvisioning loops over this list, so
                // changing the list triggers a scope rebuild.
                return new string[]
                {
                    typeof(CoreApplicationServer).FullName, typeof(CorePartition).FullName, typeof(CoreAppServerPartitions).FullName
                };
            }
        }
    }
}
