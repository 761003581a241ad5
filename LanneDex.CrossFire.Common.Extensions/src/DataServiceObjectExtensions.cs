using System;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Extensions
{
    public static class DataServiceObjectExtensions
    {
        /// <summary>
        /// This is the returned PartitionId if the notification object is of a type that by definition should be available for alla partitions.
        /// </summary>
        public static int GlobalPartitionID { get; set; }

        /// <summary>
        /// Counts an object as partitioned when it carries a PartitionID property, whatever its
        /// value.
        /// </summary>
        public static bool IsPartitioned(this DataServiceObject dsoToCheck)
        {
            if (dsoToCheck.Property.Contains("PartitionID"))
                return true;
            return false;
        }

        public static bool IsPartitioned(IDataServiceObject dsoToCheck)
        {
            if (dsoToCheck.Property.Contains("PartitionID"))
                return true;
            return false;
        }

        public static bool IsPartitioned(this Type typeToCheck)
        {
            // Looks only at public instance properties declared on or inherited by the type.
            return typeToCheck.GetProperty("PartitionID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty) != null ? true : false;
        }

        /// <summary>
        /// Extracts the PartitionID from a notification object.
        /// </summary>
        /// <param name="dsoToExtractFrom">The DataServiceObject to get the PartitionID from.</param>
        /// <returns>The PartitionID or -1 if it is not partitioned or cannot extract the PartitionID.</returns>
        public static int ExtractPartitionId(this DataServiceObject dsoToExtractFrom)
        {
            // Check if the notification object is of a type that by definition should be available for alla partitions.
            int idToReturn = CheckGlobalPartitionID(dsoToExtractFrom);
            // Global types take precedence even when they also carry their own PartitionID value.
            if (idToReturn >= 0)
                return idToReturn;

            if (dsoToExtractFrom.Property.Contains("PartitionID"))
                return (int)dsoToExtractFrom.Property["PartitionID"];

            return -1;
        }

        public static int ExtractPartitionId(IDataServiceObject dsoToExtractFrom)
        {
            // Check if the notification object is of a type that by definition should be available for alla partitions.
            int idToReturn = CheckGlobalPartitionID(dsoToExtractFrom);
            if (idToReturn >= 0)
                return idToReturn;

            if (dsoToExtractFrom.Property.Contains("PartitionID"))
                return (int)dsoToExtractFrom.Property["PartitionID"];

            return -1;
        }

        /// <summary>
        /// Check if the notification object is of a type that by definition should be available for alla partitions.
        /// </summary>
        /// <param name="dsoToExtractFrom"></param>
        /// <returns>If the notification object is of a type that by definition should be available for alla partitions it returns the GlobalPartitionID if not -1</returns>
        private static int CheckGlobalPartitionID(IDataServiceObject dsoToExtractFrom)
        {
            // Instances of these types, including subclasses, belong to every partition. Add a
            // type here to share it across partitions.
            Type[] allPartitionClasses = 
            {
                typeof(CoreUdfFieldDef),
            };

            foreach (Type allPartitionClass in allPartitionClasses)
                if (allPartitionClass.IsInstanceOfType(dsoToExtractFrom))
                    return GlobalPartitionID;

            // The -1 result lets callers tell "not global" apart from a GlobalPartitionID of 0 or
            // more.
            return -1;
        }
    }
}
