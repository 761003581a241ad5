/*
 * Adjusts sync provisioning for the Reader type: filter clauses and filter properties pass through
 * unchanged, while Reader's synced property list gains MACAddress when it is missing.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	public class ReaderCustomProvisioning : ISyncCustomProvisioningDefiner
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
			// Matches by full type name, so any other type gets its defaults back untouched.
			if (currentType == typeof(Reader).FullName)
			{
				List<string> syncProperties = new List<string>(defaultSyncProperties);
				// Skips the add when the defaults already list MACAddress, so it never appears
				// twice.
				if (!syncProperties.Contains("MACAddress"))
				{
					syncProperties.Add("MACAddress");
				}
				return syncProperties.ToArray();
			}
			return defaultSyncProperties;
		}

		public string[] SupportedTypes
		{
			// Builds a new one-element array on each read.
			get { return new string[] { typeof(Reader).FullName }; }
		}

		#endregion
	}
}
