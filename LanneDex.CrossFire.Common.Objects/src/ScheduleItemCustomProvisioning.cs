/*
 * Narrows the sync provisioning of ScheduleItem records by adding to the default filter a
 * condition that excludes rows whose Schedule equals the TimeSpec schedule type. The Schedule
 * column is added to the filter properties, and the sync properties are returned unchanged; none
 * of the methods read currentType.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    public class ScheduleItemCustomProvisioning : ISyncCustomProvisioningDefiner
    {
        private const string lormezaScheduleItemFilter = "[side].Schedule != {0}";

        public string CustomFilterClause(string currentType, string defaultFilter)
        {
            // The default filter is wrapped in parentheses so that an OR inside it cannot bind
            // past the added AND. The short cast makes the enum print as its number, since
            // formatting the enum itself would print its name.
            return string.Format("({0}) AND {1}", defaultFilter, string.Format(lormezaScheduleItemFilter, (short)LanneDex.CrossFire.Common.ObjectDefinitions.ScheduleTypes.TimeSpec));
        }

        public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
        {
            List<string> filterProperties = new List<string>(defaultFilterProperties);

            // Schedule is added because the custom clause from CustomFilterClause tests it.
            filterProperties.Add("Schedule");

            return filterProperties.ToArray();
        }

        public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
        {
            return defaultSyncProperties;
        }

        public string[] SupportedTypes
        {
            get
            {
                return new string[1] { typeof(ScheduleItem).FullName };
            }
        }

    }
}
