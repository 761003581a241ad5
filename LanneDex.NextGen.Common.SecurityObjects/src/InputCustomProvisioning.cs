/*
 * Adds "OwnerClassType" to the sync properties of Input and returns the other type's sync
 * properties, filter properties and filter clause unchanged.
 */
#pragma warning disable 1591
namespace LanneDex.NextGen.Common.SecurityObjects
{
	public class InputCustomProvisioning : LanneDex.CrossFire.Common.DataServiceLayer.ISyncCustomProvisioningDefiner
	{
		public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
		{
			// Matches on the full type name; any other type gets the same default array back, not
			// a copy.
			if (currentType == typeof(Input).FullName)
			{
				var updatedSyncProperties = new System.Collections.Generic.List<string>(defaultSyncProperties);

				// Prevents duplicates, so defaults {"Id","OwnerClassType"} come back as a new
				// two-element array.
				if (!updatedSyncProperties.Contains("OwnerClassType"))
				{
					updatedSyncProperties.Add("OwnerClassType");
				}

				return updatedSyncProperties.ToArray();
			}
			return defaultSyncProperties;
		}
		public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
		{
			return defaultFilterProperties;
		}
		public string CustomFilterClause(string currentType, string defaultFilter)
		{
			return defaultFilter;
		}
		public string[] SupportedTypes => new string[] { typeof(Input).FullName };
	}
}
