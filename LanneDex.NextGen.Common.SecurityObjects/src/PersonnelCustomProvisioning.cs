using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// PersonnelCustomProvisioning.cs
    /// </summary>
    public class PersonnelCustomProvisioning: ISyncCustomProvisioningDefiner
    {
        /// <summary>
        /// Called to modify the provisioning filter clause.
        /// </summary>
        /// <param name="currentType">Current object type to be provisioned.</param>
        /// <param name="defaultFilter">Default provisioning filter.</param>
        /// <returns>
        /// Return the customized filter clause, or the default filter clause if no custom clause required.
        /// </returns>
        public string CustomFilterClause(string currentType, string defaultFilter)
        {
            // Filtering is left unchanged for every type.
            return defaultFilter; // No need to change the default filter
        }

        /// <summary>
        /// Called to modify the properties used in the provisioning filter.
        /// </summary>
        /// <param name="currentType">The current type.</param>
        /// <param name="defaultFilterProperties">The default filter properties.</param>
        /// <returns>
        /// Returns the custom set of filter properties, or the default set of filter properties.
        /// </returns>
        public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
        {
            return defaultFilterProperties; // Don't need Home Partition in this case
        }
        /// <summary>
        /// Called to modify the list of properties for the given type supported by server synchronisation.
        /// </summary>
        /// <param name="currentType">The Type name string for the object for which a list of properties is being requested.</param>
        /// <param name="defaultSyncProperties">The default set of properties supported by server synchronisation.</param>
        /// <returns>
        /// Return the customized sync properties list, or the default properties list if no custom properties required.
        /// </returns>
        public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
        {
            // Only needed for Personnel class, but needs to support ALL of Personnel's children as well.
            if (currentType == typeof(Personnel).FullName)
            {
                // Don't need Area Id
                List<string> props = new List<string>(defaultSyncProperties);
                // Removing only when present keeps this harmless if AreaID is absent; List.Remove
                // drops only the first occurrence.
                if (props.Contains("AreaID"))
                {
                    props.Remove("AreaID");
                }
                // A new array is returned, so the caller's defaultSyncProperties is never changed.
                return props.ToArray();
            }
            // Types other than Personnel keep their default property list as given.
            return defaultSyncProperties;
        }

        /// <summary>
        /// Called to retrieve the object(s) supported by this custom provisioning
        /// </summary>
        public string[] SupportedTypes { get { return new string[] { typeof(Personnel).FullName }; } }
    }
}
