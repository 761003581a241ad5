/*
 * Sets the sync provisioning rules for the UnifiedMapLayer type. The filter clause and filter
 * properties pass through unchanged. The synced property list for that type gains LastModifiedByID
 * and LastModifiedTime when they are absent. SupportedTypes reports only that type's full name,
 * the same name CustomSyncProperties compares against.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;




namespace LanneDex.CrossFire.Common.Objects
{
    public class UnifiedMapLayerCustomProvisioning : ISyncCustomProvisioningDefiner
    {
        #region ISyncCustomProvisioningDefiner Members

        public string CustomFilterClause(string currentType, string defaultFilter)
        {
            return defaultFilter;
        }

        public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
        {
            return defaultFilterProperties;
        }

        public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
        {
            if (currentType == typeof(UnifiedMapLayer).FullName)
            {
                // Working on a copy leaves the caller's array untouched. The Contains checks
                // prevent duplicates, so {"LastModifiedByID"} becomes
                // {"LastModifiedByID","LastModifiedTime"}.
                List<string> customProperties = new List<string>(defaultSyncProperties);
                if (customProperties.Contains("LastModifiedByID") == false)
                {
                    customProperties.Add("LastModifiedByID");
                }
                if (customProperties.Contains("LastModifiedTime") == false)
                {
                    customProperties.Add("LastModifiedTime");
                }
                return customProperties.ToArray();
            }
            // Any other type gets back the array it passed in.
            return defaultSyncProperties;
        }

        public string[] SupportedTypes
        {
            get
            {
                return new string[] {typeof(UnifiedMapLayer).FullName };
            }
        }

        #endregion
    }
}
