/*
 * Supplies sync provisioning rules for MapsVector objects: non-master application servers filter
 * to rows whose side ObjectID is set, the master to rows where it is null. ObjectID is appended to
 * the default filter properties, and the default sync properties pass through unchanged.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.Objects
{
  public class MapsVectorCustomProvisioning : ISyncCustomProvisioningDefiner
  {
    public string CustomFilterClause(string currentType, string defaultFilter)
    {
      var applicationServer = ApplicationServerClient.Instance.ApplicationServer;
      return !applicationServer.IsMasterApplicationServer ? "[side].ObjectID IS NOT NULL" : "[side].ObjectID IS NULL";
    }

    public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
    {
      var list = new List<string>(defaultFilterProperties);
      list.Add("ObjectID");
      return list.ToArray();
    }

    public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
    {
      return defaultSyncProperties;
    }

    public string[] SupportedTypes
    {
      get
      {
        // Only MapsVector's full type name is listed, so these rules cover that one type.
        return new string[] { typeof(MapsVector).FullName };
      }
    }
  }
}
