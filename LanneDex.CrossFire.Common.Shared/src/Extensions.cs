/*
 * Cancels out pending work in a DataServiceObject's container: each object marked for deletion is
 * paired with at most one equivalent new object, and both are removed from the container.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Linq;


namespace LanneDex.CrossFire.Common.Shared
{
    public static class Extensions
    {
        /// <summary>
        /// Remove duplicate inserts and deletes from the container
        /// </summary>
        /// <param name="exclusions">properties to not consider duplicates if different</param>
        public static void PruneContainerAddDeleteDuplicates(this DataServiceObject thisObj, List<string> exclusions)
        {
            // These snapshot lists are what the loops enumerate, while removals happen on
            // Container.
            List<IDataServiceObject> adds = thisObj.Container.Where(x => x.State == ObjectState.New).ToList();
            List<IDataServiceObject> deletes = thisObj.Container.Where(x => x.MarkForDeletion).ToList();

            foreach (DataServiceObject delObj in deletes)
            {
                DataServiceObject foundObj = null;
                foreach (DataServiceObject addObj in adds)
                {
                    // The first equivalent add wins; differences in the excluded properties are
                    // ignored when comparing.
                    if (addObj.Equivalent(delObj, exclusions))
                    {
                        // get rid of these two
                        thisObj.Container.Remove(addObj);
                        thisObj.Container.Remove(delObj);
                        foundObj = addObj;
                        break;
                    }
                }
                // Dropping the matched add from the snapshot stops it from pairing with a later
                // delete, so each add cancels only one delete.
                if (foundObj != null)
                {
                    if (adds.Contains(foundObj))
                    {
                        adds.Remove(foundObj);
                    }
                }
            }
        }
    }
}
