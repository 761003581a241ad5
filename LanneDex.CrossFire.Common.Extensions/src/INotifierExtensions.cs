using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Extensions
{
    public static class INotifierExtensions
    {
        public static bool IsPartitioned(this INotifier notificationObject)
        {
            // Keys are tested first, so a notifier that is both an ObjectKey and a
            // DataServiceObject is handled as a key.
            if (notificationObject as ObjectKey != null)
            {
                return ObjectKeyExtensions.IsPartitioned(notificationObject as ObjectKey);
            }
            else if (notificationObject is DataServiceObject)
            {
                return DataServiceObjectExtensions.IsPartitioned(notificationObject as DataServiceObject);
            }
            else
            {
                // Notifiers of any other type are treated as not partitioned and cannot be
                // filtered by partition.
                return false;
            }
        }
        
        /// <summary>
        /// Extracts the PartitionID from a notification object.
        /// </summary>
        /// <param name="notificationObject">The notification object to get the PartitionID from.</param>
        /// <returns>The PartitionID or -1 if it is not partitioned or cannot extract the PartitionID.</returns>
        public static int ExtractPartitionId(this INotifier notificationObject)
        {
            if (notificationObject as ObjectKey != null)
            {
                return ObjectKeyExtensions.ExtractPartitionId(notificationObject as ObjectKey);
            }
            else if (notificationObject is DataServiceObject)
            {
                return DataServiceObjectExtensions.ExtractPartitionId(notificationObject as DataServiceObject);
            }
            else
            {
                // The notification object isn't of a type that can be filtered.
                return -1;
            }
        }

        /// <summary>
        /// Gets the Name from a notification object.
        /// </summary>
        /// <param name="notificationObject">The notification object to get the Name from.</param>
        /// <returns>The Name or "Unknown" if it cannot be found.</returns>
        public static string Name(this INotifier notificationObject)
        {
            string toReturn = "Unknown";

            if (notificationObject as ObjectKey != null)
            {
                ObjectKey objKey = notificationObject as ObjectKey;

                // Tag is checked for null here, as in
                // ObjectKeyExtensions.ExtractPartitionId.
                if (objKey.Tag != null && objKey.Tag.ContainsKey("Name"))
                    toReturn = (string)objKey.Tag["Name"];
            }
            else if (notificationObject is DataServiceObject || notificationObject is CoreDSO)
            {
                // Either type is read through ICoreObject.Indexer. The value must be a string or
                // null, or this cast throws.
                toReturn = (string)((ICoreObject)notificationObject).Indexer["Name"];
            }

            return toReturn;
        }
    }
}
