/*
 * Adjusts sync provisioning for GuardTourStop records. Filter clauses and filter properties pass
 * through unchanged, and the synced property list for that type gains the last-modified user and
 * time fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public class GuardTourStopCustomProvisioning : LanneDex.CrossFire.Common.DataServiceLayer.ISyncCustomProvisioningDefiner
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
            // Matches on the full type name string; any other type gets its original array back.
            if (currentType == typeof(GuardTourStop).FullName)
            {
                // Builds a new list, so the caller's array is left untouched. The Contains checks
                // keep the added names from being duplicated: defaults {"Name"} become
                // {"Name","LastModifiedByID","LastModifiedTime"}.
                List<string> newDefaultSyncValues = new List<string>(defaultSyncProperties);
                if (!newDefaultSyncValues.Contains("LastModifiedByID"))
                {
                    newDefaultSyncValues.Add("LastModifiedByID");
                }

                if (!newDefaultSyncValues.Contains("LastModifiedTime"))
                {
                    newDefaultSyncValues.Add("LastModifiedTime");
                }

                return newDefaultSyncValues.ToArray();
            }

            return defaultSyncProperties;
        }
        public string[] SupportedTypes
        {
            get
            {
                // Each get builds a new one-element array.
                return new string[] { typeof(GuardTourStop).FullName };
            }
        }
    }
}
