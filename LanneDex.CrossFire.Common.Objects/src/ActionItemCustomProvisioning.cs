/*
 * Builds the sync filter for ActionItem records. CustomFilterClause produces a SQL fragment over
 * the [side] alias that leaves out rows whose SourceType is ManualAction or ApplicationServer. On
 * the master application server it also keeps only negative ObjectID values.
 * CustomFilterProperties adds SourceType so the column that clause tests is in the filter set.
 * Sync properties pass through unchanged.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Represents a class which defines the custom provisioning rules for the <see cref="ActionItem"/>.
    /// </summary>
    public class ActionItemCustomProvisioning : ISyncCustomProvisioningDefiner
    {
        /// <inheritdoc />
        public string CustomFilterClause(string currentType, string defaultFilter)
        {
            // Each type is compared by its full name, for example the namespace-qualified
            // ManualAction name, so SourceType must hold full type names for a row to be excluded.
            string filterClause = string.Format(
                "[side].SourceType <> '{0}' AND [side].SourceType <> '{1}'",
                typeof(ManualAction).FullName,
                typeof(ApplicationServer).FullName);
            // On the master the clause becomes, for example, "... AND [side].ObjectID < 0", so
            // only rows with negative IDs pass.
            if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                filterClause += string.Format(
                    " and [side].ObjectID < 0",
                    TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.RangeStart,
                    TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.RangeEnd);
            }

            return filterClause;
        }

        /// <inheritdoc />
        public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
        {
            // The defaults go into a new list so the caller's array stays unchanged.
            List<string> filterProperties = new List<string>(defaultFilterProperties);
            filterProperties.Add("SourceType");
            return filterProperties.ToArray();
        }

        /// <inheritdoc />
        public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
        {
            return defaultSyncProperties;
        }

        /// <inheritdoc />
        public string[] SupportedTypes
        {
            // A new single-element array is built on each read, so callers cannot change the set
            // of supported types.
            get { return new string[] { typeof(ActionItem).FullName }; }
        }
    }
}
