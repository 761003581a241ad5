using System;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Clearance pair data are not visible via panel&lt;-&gt; Host
	/// UIDataFeed in order to not sync pairs for SAS panels
	/// </summary>
	public class PersonnelClearancePairBaseCustomProvisioning : ISyncCustomProvisioningDefiner
	{
		#region ISyncCustomProvisioningDefiner Members

		/// <summary>
		/// Rows pass when the TORLEVOCore schema's Type in dbo.BRAVEBEXVersion is 'SAS'; otherwise only
		/// defaultFilter decides. The outer parentheses keep the OR grouped when the clause is
		/// combined with other conditions.
		/// </summary>
		string ISyncCustomProvisioningDefiner.CustomFilterClause(string currentType, string defaultFilter)
		{
			// condition is based on version table check
			return "( ((select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'SAS') or " + defaultFilter + " )";
		}

		/// <summary>
		/// Filter columns stay as supplied; the custom clause reads only dbo.BRAVEBEXVersion.
		/// </summary>
		string[] ISyncCustomProvisioningDefiner.CustomFilterProperties(string currentType, string[] defaultFilterProperties)
		{
			return defaultFilterProperties;
		}

		string[] ISyncCustomProvisioningDefiner.CustomSyncProperties(string currentType, string[] defaultSyncProperties)
		{
			return defaultSyncProperties;
		}

		string[] ISyncCustomProvisioningDefiner.SupportedTypes
		{
			// A new array on each read, so callers cannot alter the list.
			get { return new string[] { typeof(PersonnelClearancePairBase).FullName }; }
		}
		#endregion
	}
}
