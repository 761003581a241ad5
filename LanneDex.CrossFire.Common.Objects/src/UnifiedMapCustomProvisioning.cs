/*
 * Customizes sync provisioning for UnifiedMap only: filter clauses and filter properties pass
 * through unchanged, and the synced property list gains LastModifiedByID and LastModifiedTime.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    public class UnifiedMapCustomProvisioning : ISyncCustomProvisioningDefiner
    {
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
            // Any other type name, or a name that differs in case, returns the defaults untouched.
            if (currentType == typeof(UnifiedMap).FullName)
            {
                // The list copies the input array, so the caller's array is never changed, and the
                // Contains checks mean names already present are not added twice.
                var propertiesToSync = new List<string>(defaultSyncProperties);
                if (!propertiesToSync.Contains("LastModifiedByID"))
                {
                    propertiesToSync.Add("LastModifiedByID");
                }
                if (!propertiesToSync.Contains("LastModifiedTime"))
                {
                    propertiesToSync.Add("LastModifiedTime");
                }
                return propertiesToSync.ToArray();
            }

            return defaultSyncProperties;
        }

        public string[] SupportedTypes
        {
            // A new one-element array is built on every read.
            get { return new string[] { typeof(UnifiedMap).FullName }; }
        }
    }
}
