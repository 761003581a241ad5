/*
 * Sets the sync provisioning rules for the UnifiedMapsIcons type. The filter clause and filter
 * properties pass through unchanged for every type. For that one type, the list of synced
 * properties gains LastModifiedByID and LastModifiedTime when they are missing. SupportedTypes
 * reports only the full name of that type, which ties the definer to it.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;




namespace LanneDex.CrossFire.Common.Objects
{
    public class UnifiedMapIconsCustomProvisioning : ISyncCustomProvisioningDefiner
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
            if (currentType == typeof(UnifiedMapsIcons).FullName)
            {
                // The defaults are copied into a new list, so the caller's array is left as it
                // was. The Contains checks keep either name from being added twice. For example,
                // {"Name","LastModifiedTime"} becomes
                // {"Name","LastModifiedTime","LastModifiedByID"}.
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
            // Any type other than UnifiedMapsIcons gets back the same array it passed in.
            return defaultSyncProperties;
        }

        public string[] SupportedTypes
        {
            get
            {
                return new string[] {typeof(UnifiedMapsIcons).FullName};
            }
        }

        #endregion
    }
}
