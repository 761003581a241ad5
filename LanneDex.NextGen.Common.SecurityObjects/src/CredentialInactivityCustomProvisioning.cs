/*
 * Supplies the sync-provisioning rules for the CredentialInactivity type. It provides a row filter
 * that depends on whether the local application server is the master, an AppServerID filter
 * column, the default sync columns and a scope-rebuild step. InitializeBeforeDefaultProvisioning
 * rebuilds the custom scope only when a type has no scope or the types disagree on their scope
 * name, so repeat runs on a consistent setup change nothing. SupportedTypes and the rebuild step
 * each build their own type list, so the two lists must be kept in step.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Defines the Custom Synchronization files.
    /// </summary>
	public class CredentialInactivityCustomProvisioning : ISyncCustomProvisioningDefiner
	{
        /// <summary>
        /// Name given to the scope created during a rebuild; an existing scope is never compared
        /// against it, so a scope under another name stays in place as long as every type shares
        /// it.
        /// </summary>
        private const string scopeName = "CUSTOMSCOPE_SWHWSYSTEM_CREDENTIALINACTIVITY";

        /// <summary>
        /// Both parameters are ignored and the clause depends only on the local server. A
        /// non-master server whose ObjectID is 7, for example, gets "[Side].[AppServerID] = 7".
        /// </summary>
        public string CustomFilterClause(string currentType, string defaultFilter)
        {
            //set to tombstone so master deletes will propagate to all AppServers; in practice this filter will only be applied in a multiserver environment
            if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                return "[side].[Sync_row_is_tombstone] = 1";
            }
            return "[Side].[AppServerID] = " + ApplicationServerClient.Instance.ApplicationServer.ObjectID;
        }

        /// <summary>
        /// Defines additional filter properties
        /// </summary>
        public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
        {
            // Replaces the default filter properties rather than adding to them, so AppServerID is
            // the only filter column; it is the column that CustomFilterClause tests on non-master
            // servers.
            return new string[] { "AppServerID" };
        }

        /// <summary>
        /// Defines additional sync properties
        /// </summary>
        public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
        {
            // The sync columns are passed through unchanged for every type.
            return defaultSyncProperties;
        }

        public string[] SupportedTypes
        {
            get
            {
                // A new array is built on each read, so changing the returned array does not
                // affect later reads.
                string[] customTypes = 
				{
                    typeof(LanneDex.NextGen.Common.SecurityObjects.CredentialInactivity).FullName,
				};
                return customTypes;
            }
        }

        /// <summary>
        /// Add custom logic that should be executed after the default provisioning.
        /// </summary>
        public void InitializeAfterDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
        }

        /// <summary>
        /// Add custom logic that should be executed before the default provisioning.
        /// </summary>
        public void InitializeBeforeDefaultProvisioning( ISynchronizationProvisioningAPI serviceProvider)
        {
            string[] customTypes =
			{
                typeof(LanneDex.NextGen.Common.SecurityObjects.CredentialInactivity).FullName,
			};

            // currentScopeName holds the scope name of the first type found; each later type is
            // compared with it.
            string currentScopeName = string.Empty;
            bool fullRecycle = false;

            // First pass decides whether a rebuild is needed: a type with no scope, or two types
            // whose scope names differ ignoring case, sets fullRecycle. With the single type
            // listed here, only a missing scope can trigger it.
            foreach (string customType in customTypes)
            {
                SynchronizationScope scope = serviceProvider.FindScopeByTypeName(customType);
                if (scope == null)
                {
                    fullRecycle = true;
                    break;
                }
                else
                {
                    if (string.IsNullOrEmpty(currentScopeName))
                    {
                        currentScopeName = scope.ScopeName;
                    }
                    else if (string.Compare(currentScopeName, scope.ScopeName, true) != 0)
                    {
                        fullRecycle = true;
                        break;
                    }
                }
            }

            // When every type already shares one scope, nothing is deleted or created.
            if (!fullRecycle)
            {
                return;
            }

            // Drops each scope still found for a type before the combined scope is created.
            foreach (string customType in customTypes)
            {
                SynchronizationScope scope = serviceProvider.FindScopeByTypeName(customType);
                if (null != scope)
                {
                    serviceProvider.DeleteScope(scope, false);
                }
            }

            List<CreateNewScopeTableDescription> typeDescriptionList = new List<CreateNewScopeTableDescription>();

            foreach (string type in customTypes)
            {
                CreateNewScopeTableDescription typeDescription = new CreateNewScopeTableDescription();
                typeDescription.TypeName = type;
                typeDescriptionList.Add(typeDescription);
            }

            // All types go into one new scope named by scopeName.
            serviceProvider.CreateNewScope(typeDescriptionList.ToArray(), scopeName);
        }

        /// <summary>
        /// Add additional synchronization to the initial default synchronization.
        /// </summary>
        public void PerformInitialSynchronization(bool synchronous)
        {
        }
    }
}
