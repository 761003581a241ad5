using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Flat carrier for badge fields read from storage; unlike Credential it holds the holder only
    /// as PersonnelID, which the BadgeInformation constructor resolves to a person.
    /// </summary>
    internal class BadgeInformationDataStructure
    {
        /// <summary>
        /// The badge object key
        /// </summary>
        public ObjectKey BadgeObjectKey { get; set; }

        /// <summary>
        /// Gets or sets the badge card number.
        /// </summary>
        public decimal BadgeNumber { get; set; }

        /// <summary>
        /// Gets or sets the facility code.
        /// </summary>
        public long FacilityCode { get; set; }

        /// <summary>
        /// Gets or sets the issue code.
        /// </summary>
        public int IssueCode { get; set; }

        /// <summary>
        /// Gets or sets the time in which badge becomes active in utc time zone.
        /// </summary>
        /// <value>
        /// The activate time in utc time zone.
        /// </value>
        public DateTime ActivationTime { get; set; }

        /// <summary>
        /// Gets or sets the time in which badge becomes expire in utc time zone.
        /// </summary>
        /// <value>
        /// The expiry time in utc time zone.
        /// </value>
        public DateTime ExpirationTime { get; set; }

        /// <summary>
        /// Gets or sets the Badge Layout Object Key.
        /// </summary>
        public ObjectKey BadgeLayoutKey { get; set; }

        /// <summary>
        /// Gets or sets the CHUID format object key
        /// </summary>
        public ObjectKey CHUIDObjectKey { get; set; }

        /// <summary>
        /// Gets or sets the CHUID number
        /// </summary>
        public string CHUID { get; set; }

        /// <summary>
        /// Gets or sets the last update UTC time.
        /// </summary>
        /// <value>
        /// The last update UTC time.
        /// </value>
        public DateTime LastUpdateUTCTime { get; set; }

        /// <summary>
        /// To refer a unique badge object
        /// </summary>
        public Guid BadgeGuid { get; set; }

        /// <summary>
        /// Gets or sets true if the object is disabled
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Gets or sets the personnel id.
        /// </summary>
        public int PersonnelID { get; set; }
    }
}
