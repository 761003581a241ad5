/*
 * Defines one custom synchronization scope holding a fixed set of partition, application server,
 * operator, role, privilege and layout types, and narrows which Partition and ApplicationServer
 * rows it carries. InitializeBeforeDefaultProvisioning builds the scope once and skips all work
 * when a scope with this name already exists. The filter methods then supply per-type SQL filter
 * text and the columns it uses, and pass every other type's defaults through unchanged.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    public class PartitionCustomScope : ISyncScopeDefiner, ISyncCustomProvisioningDefiner
    {
        /// <summary>
        /// The scope is looked up and created under this name, and its existence is the only sign
        /// that provisioning already ran.
        /// </summary>
        private const string scopeName = "CUSTOMSCOPE_SWHSYSTEM_PARTITION";
        /// <summary>
        /// CustomFilterClause fills {0} with 1 or 0. The filter keeps Partition rows whose ObjectID
        /// appears as PartitionOwnedID in the tracking table with the matching IsGlobalPartition
        /// value.
        /// </summary>
        private const string lormezaPartitionFilter = "[side].ObjectID in (select PartitionOwnedID from TORLEVOCore.Sync.AppServerPartitions_tracking where IsGlobalPartition={0})";
        private const string lormezaAppServerFilter = "[side].ObjectID = {0}";

        public void InitializeBeforeDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
            // These nineteen type names drive both the deletion loop and the creation loop, so a
            // type added here is removed from any scope it had and then placed in the new scope.
            string[] typesToScope = new string[] { (typeof (CorePartition)).FullName, (typeof (Partition)).FullName,
                                                   (typeof (TORLEVO.Enterprise.Common.Services.CoreApplicationServer)).FullName, (typeof (ApplicationServer)).FullName,
                                                   (typeof (TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions)).FullName, (typeof (AppServerPartitions)).FullName,
                                                   (typeof (Privilege)).FullName, (typeof (PermissionSpecifier)).FullName,
                                                   (typeof (TORLEVO.Enterprise.Common.Services.CoreOperator)).FullName,(typeof (TORLEVO.Enterprise.Common.Services.CoreOperatorRolePair)).FullName,
                                                   (typeof (TORLEVO.Enterprise.Common.Services.CoreRole)).FullName,(typeof (TORLEVO.Enterprise.Common.Services.AppServerOperatorPair)).FullName,
                                                   (typeof (TORLEVO.Enterprise.Common.Services.CoreRoleExceptions)).FullName,
                                                   (typeof (TORLEVO.Enterprise.Common.Services.CoreLayout)).FullName, (typeof (TORLEVO.Enterprise.Common.Services.CoreRoleLayoutPair)).FullName,
                                                   (typeof (TORLEVO.Enterprise.Common.Services.CoreRoleVerbs)).FullName,
                                                   (typeof (Operator)).FullName, (typeof (OperatorApplicationLayoutPair)).FullName,
                                                   (typeof (OperatorPrivilegePair)).FullName };


            SynchronizationScope scope = serviceProvider.FindScopeByScopeName("ACVSCORE", scopeName);

            // The early return makes repeated calls harmless: once the scope exists, nothing is
            // deleted or created.
            if (scope != null)
                return;

            //  Delete FW scopes
            foreach (string type in typesToScope)
            {
                // Any scope already registered for the type is deleted before the new scope is
                // built; a type with no scope is skipped.
                SynchronizationScope deleteScope = serviceProvider.FindScopeByTypeName(type);
                
                if (deleteScope != null)
                    serviceProvider.DeleteScope(deleteScope, false);
            }

            //  Create LORMEZA scope
            List<CreateNewScopeTableDescription> tableDescriptions = new List<CreateNewScopeTableDescription>();
            
            foreach (string type in typesToScope)
            {
                CreateNewScopeTableDescription tableDescription = new CreateNewScopeTableDescription();
                tableDescription.TypeName = type;
                tableDescriptions.Add(tableDescription);
            }
            // All types go into one scope in a single call, each described only by its type name.
            serviceProvider.CreateNewScope(tableDescriptions.ToArray(), scopeName);    

        }

        public void InitializeAfterDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
            //  This method is not used, but must be defined
        }

        public void PerformInitialSynchronization(bool synchronous)
        {
            //  This method is not used, but must be defined
        }

        public string CustomFilterClause(string currentType, string defaultFilter)
        {
            if (currentType == typeof(Partition).FullName)
            {
                // On a master application server the clause ends with IsGlobalPartition=1), and
                // otherwise with IsGlobalPartition=0). The server is read from the
                // ApplicationServerClient singleton on each call.
                return string.Format(lormezaPartitionFilter, TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer ? "1" : "0");
            }

            if (currentType == typeof (ApplicationServer).FullName)
            {
                // Restricts ApplicationServer rows to the current server; ObjectID 7, for example,
                // gives "[side].ObjectID = 7".
                return string.Format(lormezaAppServerFilter, TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.ObjectID);
            }
            // Every other type, including the rest of the scope's list, keeps the default filter.
            return defaultFilter;  
        }

        public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
        {
            if (currentType == typeof (Partition).FullName)
            {
                // Both custom filters compare only ObjectID, so it is the sole filter property for
                // these two types. The type checks mirror those in CustomFilterClause.
                return new string[] { "ObjectID" };
            }

            if (currentType == typeof (ApplicationServer).FullName)
            {
                return new string[] { "ObjectID" };
            }
            return defaultFilterProperties;
        }

        public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
        {
            // Sync properties are never customized; the defaults pass straight through.
            return defaultSyncProperties;
        }

        public string[] SupportedTypes
        {
            get
            {
                // Lists exactly the two types that get custom filters, returning a new array on
                // every read.
                return new string[] {(typeof (Partition)).FullName , (typeof (ApplicationServer)).FullName } ;
            }
        }
    }
}
