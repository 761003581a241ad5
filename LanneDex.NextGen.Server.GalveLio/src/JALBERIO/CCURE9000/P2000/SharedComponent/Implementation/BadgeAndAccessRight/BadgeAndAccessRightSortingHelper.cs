/*
 * Orders access rights so that custom clearances come before clearances, with custom clearances
 * ordered by schedule name and then door name, and clearances ordered by name. It also rewrites a
 * cached person's assigned clearances in that order. The list helpers sort with
 * AccessRightInformationOrder. The person methods fetch PersonnelInformation from
 * PersonCacheHelper, sort its AccessRightsInformation, clear AssignedClearances and add back the
 * sorted object keys. GetSortedPersonChangeFlag also takes snapshots before and after, and reports
 * whether the order changed.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    public static class BadgeAndAccessRightSortingHelper
    {
        #region PltManage
        /// <summary>
        /// Sort AccessRightInformations
        /// </summary>
        /// <param name="accessRight"></param>
        internal static List<AccessRightInformation> SortAccessRightInformations(List<AccessRightInformation> accessRight)
        {
            // Sorts in place, so the caller's own list is reordered and that same instance is
            // returned; List.Sort is not stable, so items that compare as 0 may swap places.
            accessRight.Sort(new AccessRightInformationOrder());
            return accessRight;
        }

        /// <summary>
        /// Sort AccessRightInformations
        /// </summary>
        /// <param name="accessRight"></param>
        internal static List<IAccessRightInformation> SortAccessRightInformations(IEnumerable<IAccessRightInformation> accessRight)
        {
            // ToList copies into a new list, so the source sequence keeps its original order.
            var accessRightInformation = accessRight.ToList();
            accessRightInformation.Sort(new AccessRightInformationOrder());
            return accessRightInformation;
        }

        /// <summary>
        /// Sort AccessRightInformations
        /// </summary>
        /// <param name="accessRight"></param>
        internal static List<AccessRightInformation> SortAccessRightInformations(IEnumerable<AccessRightInformation> accessRight)
        {
            // AccessRightInformationOrder compares IAccessRightInformation, and IComparer is
            // contravariant, which lets it sort this list of the concrete type.
            var accessRightInformation = accessRight.ToList();
            accessRightInformation.Sort(new AccessRightInformationOrder());
            return accessRightInformation;
        }

        /// <summary>
        /// Sort AccessRightInformation with Person in cache
        /// </summary>
        /// <param name="accessRightObjectKey">access Right ObjectKey</param>
        internal static void SortPersonAccessRight(IAccessRightInformation accessRightObjectKey)
        {
            var personnelInformations = PersonCacheHelper.Instance.GetPersonInformationsbyAccessRight(accessRightObjectKey);

            // The cast in the foreach throws if the cache returns an element that is not a
            // PersonnelInformation.
            foreach (PersonnelInformation personnelInformation in personnelInformations)
            {
                // The sort has already produced a list, so this deferred Select still reads the
                // sorted items when ToList runs after the clear.
                var sortedAccessRights = SortAccessRightInformations(personnelInformation.AccessRightsInformation).Select(x => x.AccessRightObjectKey);
                // Emptying the assigned clearances before the sorted keys are added back makes
                // their order follow the sort.
                personnelInformation.AssignedClearances.Clear();
                personnelInformation.AddPersonnelClearance(sortedAccessRights.ToList());
            }
        }

        /// <summary>
        /// Sort AccessRightInformation with personObjectKey in cache
        /// </summary>
        /// <param name="personObjectKey">person ObjectKey</param>
        internal static bool GetSortedPersonChangeFlag(ObjectKey personObjectKey)
        {
            // The first value of the object key is used as the cache id of the person.
            var personnelInformation = (PersonnelInformation)PersonCacheHelper.Instance.GetPersonnelInformation((int)personObjectKey.Values[0]);
            // This snapshot is taken before the reorder so it can be compared with the one taken
            // afterwards.
            var beforePersonnelInformation = personnelInformation.GetActivePersonnelInformation();
            var sortedAccessRights = SortAccessRightInformations(personnelInformation.AccessRightsInformation).Select(x=>x.AccessRightObjectKey);
            personnelInformation.AssignedClearances.Clear();
            personnelInformation.AddPersonnelClearance(sortedAccessRights.ToList());

            var afterPersonnelInformation = personnelInformation.GetActivePersonnelInformation();
            // SequenceEqual compares position by position, so a pure reordering of the same rights
            // counts as a change and returns true.
            if (!beforePersonnelInformation.AccessRightsInformation.SequenceEqual(afterPersonnelInformation.AccessRightsInformation))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does the same re-sort as GetSortedPersonChangeFlag, but without the before and after
        /// comparison.
        /// </summary>
        internal static void SortPersonbyPersonObjectKey(ObjectKey personObjectKey)
        {
            var personnelInformation = (PersonnelInformation)PersonCacheHelper.Instance.GetPersonnelInformation((int)personObjectKey.Values[0]);

            var sortedAccessRights = SortAccessRightInformations(personnelInformation.AccessRightsInformation).Select(x => x.AccessRightObjectKey);
            personnelInformation.AssignedClearances.Clear();
            personnelInformation.AddPersonnelClearance(sortedAccessRights.ToList());
        }



        #endregion


    }

    /// <summary>
    /// Comparer used by every sort in this file; each pair of types it does not list compares as
    /// equal.
    /// </summary>
    internal class AccessRightInformationOrder : IComparer<IAccessRightInformation>
    {

        public int Compare(IAccessRightInformation x, IAccessRightInformation y)
        {
            // A null on either side is treated as equal to the other item.
            if (x == null || y == null)
            {
                return 0;
            }

            // Put CustomClearance infront of clearance.
            if (x.AccessRightObjectKey.ClassType == typeof(CustomClearance) && y.AccessRightObjectKey.ClassType == typeof(Clearance))
            {
                // CustomClearance goes before Clearance
                return -1;
            }

            if (x.AccessRightObjectKey.ClassType == typeof(Clearance) && y.AccessRightObjectKey.ClassType == typeof(CustomClearance))
            {
                // Clearance goes after CustomClearance
                return 1;
            }

            // Sort By Schedule then door if both are CustomClearance
            if (x.AccessRightObjectKey.ClassType == typeof(CustomClearance) && y.AccessRightObjectKey.ClassType == typeof(CustomClearance))
            {
                // Only the first Details entry of each custom clearance is compared, and First
                // throws if Details is empty. For example, schedules "Day" and "day" compare
                // equal, so doors "A" and "B" then decide the order, with A first.
                var scheduleCompare = string.Compare(x.Details.First().ScheduleName, y.Details.First().ScheduleName, StringComparison.OrdinalIgnoreCase);

                if (scheduleCompare == 0)
                {
                    return string.Compare(x.Details.First().DoorName, y.Details.First().DoorName, StringComparison.OrdinalIgnoreCase);
                }
                return scheduleCompare;
            }
            // If the item is Clearance
            if (x.AccessRightObjectKey.ClassType == typeof(Clearance) && y.AccessRightObjectKey.ClassType == typeof(Clearance))
            {
                // Clearances are ordered by Name with a case-insensitive ordinal comparison.
                return string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
            }

            // Default Compare
            return 0;
        }
    }
}
