using System;
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using TORLEVO.Enterprise.Common.Services.Application_Server;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Extension of the application server custom scope (provisioning strategy) definition for the data server.
    /// </summary>
    /// <remarks>
    /// <para>Partitions are limited to those owned through the application server partitions of the matching (global or local) kind,</para>
    /// <para>and application servers to the one that owns the default partition.</para>
    /// \ingroup data_sync_operators
    /// </remarks>
    public class ApplicationCustomScope : CoreApplicationServerCustomScope, ISyncCustomerProvisioningDefinerWithOverride
    {
        /// <summary>
        /// The server row passes only if it owns the default partition of the matching kind: global
        /// when the core schema type is 'MAS', local otherwise. If several servers hold such a row
        /// the subquery returns more than one value and SQL Server raises an error.
        /// </summary>
        private const string appServerFilter =
             "[side].ObjectID = (select AppServerID from dbo.AppServerPartitions where IsDefaultPartition=1 and IsGlobalPartition=case when (select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS' then 1 else 0 end)";
        // Partioning filter.
        private const string partitionFilter =
            "[side].ObjectID in (select PartitionOwnedID from Sync.DBO_AppServerPartitions_tracking where IsGlobalPartition=case when (select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS' then 1 else 0 end)";

        /// <summary>
        /// Performs global filtering of data to send to the client using Microsoft Synchronization Services filter clause.
        /// </summary>
        /// <param name="currentType">A sync table as defined by <see cref="DefineObjectScopeProvisioning"/> result.</param>
        /// <param name="defaultFilter">The result of the object mappings defined in DefineObjectScopeProvisioning in concatenation with global filters defined
        /// by method FilterObjectScopeProvisioning.</param>
        /// <returns>Filtering clause to be used for a specific data set.</returns>
        /// <remarks>
        /// <para>Override this method to perform filtering on columns for the server side using
        /// Microsoft Synchronization Services(MSS) filter clause.  The object will be analyzed for the filter clauses to be
        /// generated.  For information on writing filter clauses, see Microsoft Synchronization Services
        /// documentation.</para>
        /// <para>This method is used to filter rows sent from the server to clients.</para>
        /// </remarks>
        public override string CustomFilterClause(string currentType, string defaultFilter)
        {
            // Types are matched by full name string, so a renamed or moved Partition or
            // ApplicationServer class would silently fall through to the base filter.
            if (currentType == typeof(Partition).FullName)
            {
                // Partitions are read from the sync tracking table, not the base table, and only
                // rows whose global flag matches the 'MAS' test are kept.
                return partitionFilter;
            }
            else if (currentType == typeof(ApplicationServer).FullName)
            {
                // Each application server receives only its own server record, not the records of
                // its peers.
                return appServerFilter;
            }
            else
            {
                return base.CustomFilterClause(currentType, defaultFilter);
            }
        }

        /// <summary>
        /// Performs global filtering of data to send to the client using Microsoft Synchronization Services filter.
        /// </summary>
        /// <param name="currentType">A sync table as defined by CustomScope result.</param>
        /// <param name="defaultFilterProperties">The result of the properties filtering defined in DefineObjectScopeProvisioning.</param>
        /// <returns>Properties to be used for filtering by the system. </returns>
        /// <remarks>
        /// <para>Override this method to perform filtering on columns for the server side using
        /// Microsoft Synchronization Services(MSS) filter clause.  The object will be analyzed for the filter properties to be
        /// generated. For information on writing Filter clauses, see Microsoft Synchronization Services
        /// documentation.</para>
        /// <para>This method is used to filter rows sent from the server to clients.</para>
        /// </remarks>
        public override string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
        {
            // The returned columns must name every column the matching filter clause references;
            // both custom clauses use only [side].ObjectID.
            if (currentType == typeof(Partition).FullName)
            {
                return new string[] { "ObjectID" };
            }
            else if (currentType == typeof(ApplicationServer).FullName)
            {
                return new string[] { "ObjectID" };
            }
            else
            {
                // Types outside these two keep the filter properties inherited from the base
                // scope.
                return base.CustomFilterProperties(currentType, defaultFilterProperties);
            }
        }

        /// <summary>
        /// Returns the list of object types supported by this provisioning scope.
        /// </summary>
        /// <returns>List of supported Objects</returns>
        public override string[] SupportedTypes
        {
            get
            {
                // Starts from the base list so types already supported stay in scope; a duplicate
                // name would be added twice, since List does not dedupe.
                List<string> types = new List<string>(base.SupportedTypes);
                types.Add(typeof(ApplicationServer).FullName);
                types.Add(typeof(Partition).FullName);
                types.Add(typeof(AppServerPartitions).FullName);
                types.Add(typeof(Privilege).FullName);
                types.Add(typeof(PermissionSpecifier).FullName);
                types.Add(typeof(AppServerOperatorPair).FullName);
                types.Add(typeof(CoreOperator).FullName);
                types.Add(typeof(Operator).FullName);
                types.Add(typeof(OperatorApplicationLayoutPair).FullName);
                types.Add(typeof(OperatorPrivilegePair).FullName);
                types.Add(typeof(CoreOperatorRolePair).FullName);
                return types.ToArray();
            }
        }

        #region ISyncCustomerProvisioningDefinerWithOverride Members

        /// <summary>
        /// Indicates the custom scope provider to be used for override
        /// </summary>
        /// <remarks>
        /// This override the existing custom provisioning from BRAVEBEX.
        /// </remarks>
        public string OverridesDefiner
        {
            // The base scope's full name is returned so provisioning uses this class in its place
            // instead of running both.
            get
            {
                return typeof(CoreApplicationServerCustomScope).FullName;
            }
        }

        #endregion
    }
}
