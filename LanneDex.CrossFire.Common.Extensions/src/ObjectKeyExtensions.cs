using System;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Extensions
{
    public static class ObjectKeyExtensions
    {
        public static bool IsPartitioned(this ObjectKey keyToCheck)
        {
            // FlattenHierarchy only affects static members. Inherited public instance properties
            // are found without it.
            return keyToCheck.ClassType.GetProperty("PartitionID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy) != null ? true : false;
        }

        /// <summary>
        /// Extracts the PartitionID from a ObjectKey.
        /// </summary>
        /// <param name="keyToExtractFrom">The ObjectKey to get the PartitionID from.</param>
        /// <returns>The PartitionID or -1 if it is not partitioned or cannot extract the PartitionID.</returns>
        public static int ExtractPartitionId(this ObjectKey keyToExtractFrom)
        {
            Type t = keyToExtractFrom.ClassType;
            if (t != null)
            {
                // This matches the global-type rule in DataServiceObjectExtensions, but is applied
                // to the key's class without loading the object.
                if (t.IsInDerivationTree(typeof(CoreUdfFieldDef)))
                    return DataServiceObjectExtensions.GlobalPartitionID;
            }

            // Before the server round trip, a PartitionID cached in the key's Tag is tried first.
            if (IsPartitioned(keyToExtractFrom))
            {
                // Going to have to connect to DS to get a DSO for this.
                if (keyToExtractFrom.Tag != null)
                    if (keyToExtractFrom.Tag.ContainsKey("PartitionID"))
                        return (int)keyToExtractFrom.Tag["PartitionID"];

                DataServiceObject dso = null;

                try
                {
                    // Connect to the DS and try to find the object
                    dso = ClientServerConnection.Instance.FindObject(keyToExtractFrom, false) as DataServiceObject;

                    // Check if the object was found
                    if (dso == null)
                        return -1;

                    // Extract the PartitionID
                    return (int)dso.Property["PartitionID"];
                }
                finally
                {
                    // Cleanup
                    if (dso != null)
                        dso.Dispose();
                }
            }

            return -1;
        }
    }
}
