/*
 * Models an access right built from a stored record plus its clearance items, with each item
 * becoming a door-and-schedule detail. The internal constructor copies the record and takes the
 * activation and expiry times from BadgeAndAccessRightHelper. It also builds the details sorted by
 * schedule name, then door name. Equality and hashing use only AccessRightGUID, so two instances
 * with the same GUID count as the same access right in lists, sets and Contains checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    public class AccessRightInformation : IAccessRightInformation
    {
        public ObjectKey AccessRightObjectKey { get; }

        public string Name { get; set; }

        public IEnumerable<IAccessRightDetails> Details
        {
            get { return DetailsBackingFiled; }
        }

        /// <summary>
        /// Mutable list behind Details; SortAccessRightDetail replaces it with a reordered copy.
        /// </summary>
        internal List<IAccessRightDetails> DetailsBackingFiled { get; set; }
        public DateTime ActivateOn { get; internal set; }

        public Guid AccessRightGUID { get; set; }

        /// <summary>
        /// The access right's GUID, as its diagnostics name it.
        /// </summary>
        public Guid GetGuid() => AccessRightGUID;

        public DateTime ExpireOn { get; set; }

        public DateTime LastUpdatedUTCTime { get; set; }

        public bool UseActivationDate { get; internal set; }

        public bool UseExpirationDate { get; internal set; }

        public bool IsActive { get; set; }

        public AccessRightInformation(Type doorType)
        {
        }

        internal AccessRightInformation(AccessRightInformationDataStructure accessRightInformationData, List<ClearanceItemDataStructure> associatedClearanceItem)
        {
            // ActivateOn and ExpireOn take the times computed by the helper rather than the raw
            // record values. The Use flags below are copied unchanged.
            ObjectActiveExpireTimeAndStatus objectActiveExpireTimeStatus = BadgeAndAccessRightHelper.GetAccessRightTimeAndStatus(
                accessRightInformationData.ActivateOn, accessRightInformationData.ExpireOn,
                accessRightInformationData.UseActivationDate, accessRightInformationData.UseExpirationDate);
            AccessRightObjectKey = accessRightInformationData.AccessRightObjectKey;
            Name = accessRightInformationData.Name;
            ActivateOn = objectActiveExpireTimeStatus.ActiveDateTime;
            ExpireOn = objectActiveExpireTimeStatus.ExpireDateTime;
            LastUpdatedUTCTime = accessRightInformationData.LastUpdatedUTCTime;
            UseActivationDate = accessRightInformationData.UseActivationDate;
            UseExpirationDate = accessRightInformationData.UseExpirationDate;
            AccessRightGUID = accessRightInformationData.AccessRightGUID;
            DetailsBackingFiled = GetAccessRightDetails(associatedClearanceItem);
            IsActive = accessRightInformationData.IsActive;
        }

        /// <summary>
        /// Reorders the given instance's details by schedule name only. OrderBy is stable, so
        /// details that share a schedule name keep their current door order.
        /// </summary>
        internal void SortAccessRightDetail(AccessRightInformation accessRight)
        {
            accessRight.DetailsBackingFiled = accessRight.DetailsBackingFiled.OrderBy(x => x.ScheduleName).ToList();
        }

        /// <summary>
        /// Makes one detail per clearance item, and each detail resolves its door and schedule from
        /// the caches. Example: (S2,D1),(S1,D2),(S1,D1) sort to (S1,D1),(S1,D2),(S2,D1). An empty
        /// list gives empty details.
        /// </summary>
        private List<IAccessRightDetails> GetAccessRightDetails(List<ClearanceItemDataStructure> associatedClearanceItem)
        {
            var details = new List<IAccessRightDetails>();
            foreach (var clearance in associatedClearanceItem)
            {
                details.Add(new AccessRightDetails(clearance.DoorId, clearance.ScheduleId));
            }
            return details.OrderBy(x => x.ScheduleName).ThenBy(x=>x.DoorName).ToList();
        }

        /// <summary>
        /// Returns false for null or for any object that is not an AccessRightInformation, then
        /// compares GUIDs. GetHashCode uses the same GUID, so hashed collections stay consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as AccessRightInformation;
            if (this == null || item == null)
            {
                return false;
            }
            if (ReferenceEquals(this, item))
            {
                return true;
            }
            return AccessRightGUID.Equals(item.AccessRightGUID);
        }

        public override int GetHashCode()
        {
            return AccessRightGUID.GetHashCode();
        }
    }
}
