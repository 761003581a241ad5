/*
 * Provisions one synchronization scope covering the user-defined field definition, field and enum
 * value tables, before default provisioning runs. If a dbo scope with this name already exists,
 * the method returns at once. Otherwise it deletes any scope already attached to each of the three
 * types, then creates the combined scope with one table description per type. The other two
 * interface methods do nothing.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    public class UdfustomProvisioning: ISyncScopeDefiner
    {
        private const string scopeName = "UDFDEFINITIONS9000";

        public void InitializeBeforeDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
            string[] typesToSync = new String[] { typeof(CoreUdfFieldDef).FullName, typeof(UdfFieldDef).FullName, typeof(UdfEnumValue).FullName };
            SynchronizationScope foundScope = serviceProvider.FindScopeByScopeName("dbo", scopeName);
            if (foundScope != null)
            {
                return;
            }

            foreach (string type in typesToSync)
            {
                SynchronizationScope tableScope = serviceProvider.FindScopeByTypeName(type);
                if (tableScope != null)
                {
                    serviceProvider.DeleteScope(tableScope, false);
                }
            }
            List<CreateNewScopeTableDescription> CreateNewScopeTableDescriptionList = new List<CreateNewScopeTableDescription>();
            foreach (string t in typesToSync)
            {
                CreateNewScopeTableDescription description = new CreateNewScopeTableDescription();
                description.TypeName = t;
                // Each table syncs only while the core schema's version row has Type 'MAS'.
                // ObjectID is listed as the filter column.
                description.Filter = "((select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS')";
                description.FilterColumns = new string[] { "ObjectID" };
                CreateNewScopeTableDescriptionList.Add(description);
            }
            serviceProvider.CreateNewScope(CreateNewScopeTableDescriptionList.ToArray(), scopeName);
        }

        public void InitializeAfterDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {

        }

        public void PerformInitialSynchronization(bool synchronous)
        {

        }
    }

}
