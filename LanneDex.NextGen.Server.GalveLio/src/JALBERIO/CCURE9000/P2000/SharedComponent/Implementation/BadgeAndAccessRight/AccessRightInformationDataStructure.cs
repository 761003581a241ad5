/*
 * Holds the raw fields of one access right record. AccessRightInformation's constructor copies
 * every field except ObjectID, and hands the dates and Use flags to BadgeAndAccessRightHelper to
 * get the final times.
 */
using System;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal class AccessRightInformationDataStructure
    {
        public Guid AccessRightGUID { get; set; }
        public ObjectKey AccessRightObjectKey { get; set; }
        public DateTime ActivateOn { get; set; }
        public DateTime ExpireOn { get; set; }
        public DateTime LastUpdatedUTCTime { get; set; }
        public string Name { get; set; }
        public int ObjectID { get; set; }
        public bool UseActivationDate { get; set; }
        public bool UseExpirationDate { get; set; }
        public bool IsActive { get; set; }
    }
}
