using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using System;


namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Object for providing badge info 
    /// This class is being used
    /// to provide the Badge info which has been stored in NextGen
    /// </summary>
    public class BadgeInformation : IBadgeInformation
    {
        /// <summary>
        /// The badge object key
        /// </summary>
        public ObjectKey BadgeObjectKey { get; private set; }

        /// <summary>
        /// Gets the badge card number.
        /// </summary>
        public decimal BadgeNumber { get; private set; }

        /// <summary>
        /// Gets the facility code.
        /// </summary>
        public long FacilityCode { get; private set; }

        /// <summary>
        /// Gets the issue code.
        /// </summary>
        public int IssueCode { get; private set; }

        /// <summary>
        /// Gets the time in which badge becomes active in utc time zone.
        /// </summary>
        /// <value>
        /// The activate time in utc time zone.
        /// </value>
        public DateTime ActivationTime { get; private set; }

        /// <summary>
        /// Gets the time in which badge becomes expire in utc time zone.
        /// </summary>
        /// <value>
        /// The expiry time in utc time zone.
        /// </value>
        public DateTime ExpirationTime { get; private set; }

        /// <summary>
        /// Gets the as entered time by user.
        /// </summary>
        /// <value>
        /// The expiration time as entered.
        /// </value>
        public DateTime ExpirationTimeAsEntered { get; private set; }

        /// <summary>
        ///  Badge Layout Object Key
        /// </summary>
        public ObjectKey BadgeLayoutKey { get; private set; }

        /// <summary>
        /// Gets the CHUID format object key
        /// </summary>
        public ObjectKey CHUIDObjectKey { get; private set; }

        /// <summary>
        /// Gets the CHUID number
        /// </summary>
        public string CHUID { get; private set; }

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
        public Guid BadgeGuid { get; private set; }

        /// <summary>
        /// Map Person object with personnel information
        /// </summary>
        public IPersonnelInformation Person { get; set; }

        /// <summary>
        /// Gets true if the object is disabled
        /// </summary>
        public bool Disabled { get; private set; }

        /// <summary>
        /// Gets the cloned badge information
        /// </summary>
        internal BadgeInformation Clone()
        {
            // MemberwiseClone copies every property by reference, so the clone would share the
            // same person object with this instance; the person is cloned separately to keep the
            // copy independent.
            var badgeInformationClone = (BadgeInformation)this.MemberwiseClone();
            // This cast assumes Person is a PersonnelInformation; a null Person stays null, and a
            // different IPersonnelInformation implementation makes Clone throw.
            badgeInformationClone.Person = ((PersonnelInformation)badgeInformationClone.Person)?.Clone();
            return badgeInformationClone;
        }

        /// <summary>
        /// Builds the snapshot from a stored data row, and only this constructor resolves the
        /// holder, looking it up in the person cache by PersonnelID.
        /// </summary>
        internal BadgeInformation(BadgeInformationDataStructure credential)
        {
            // Activation and expiration are normalised through GetBadgeTimeAndStatus, while
            // ExpirationTimeAsEntered keeps the raw expiration value unchanged.
            var badgeTimeAndStatus = credential.ActivationTime.GetBadgeTimeAndStatus(credential.ExpirationTime);

            BadgeObjectKey = credential.BadgeObjectKey;
            // This writes the badge GUID onto the key object taken from the data row, so that
            // object is changed too, not only this snapshot.
            BadgeObjectKey.Guid = credential.BadgeGuid;
            BadgeNumber = credential.BadgeNumber;
            FacilityCode = credential.FacilityCode;
            IssueCode = credential.IssueCode;
            ActivationTime = badgeTimeAndStatus.ActiveDateTime;
            ExpirationTime = badgeTimeAndStatus.ExpireDateTime;
            ExpirationTimeAsEntered = credential.ExpirationTime;
            BadgeLayoutKey = credential.BadgeLayoutKey;
            CHUIDObjectKey = credential.CHUIDObjectKey;
            CHUID = credential.CHUID;
            LastUpdateUTCTime = credential.LastUpdateUTCTime;
            Disabled = credential.Disabled;
            BadgeGuid = credential.BadgeGuid;
            Person = PersonCacheHelper.Instance.GetPersonnelInformation(credential.PersonnelID);
        }

        /// <summary>
        /// Builds the snapshot from a live Credential; Person stays null here and can be set
        /// through the public setter.
        /// </summary>
        internal BadgeInformation(Credential credential)
        {
            var badgeTimeAndStatus = credential.ActivationDateTime.GetBadgeTimeAndStatus(credential.ExpirationDateTime);

            BadgeObjectKey = credential.ObjectKey;
            BadgeObjectKey.Guid = credential.GUID;
            BadgeNumber = credential.CardNumber;
            FacilityCode = credential.FacilityCode;
            IssueCode = credential.IssueCode;
            ActivationTime = badgeTimeAndStatus.ActiveDateTime;
            ExpirationTime = badgeTimeAndStatus.ExpireDateTime;
            ExpirationTimeAsEntered = credential.ExpirationDateTime;
            BadgeLayoutKey = credential.BadgeLayoutKey;
            CHUIDObjectKey = credential.CHUIDFormatKey;
            CHUID = credential.CHUID;
            LastUpdateUTCTime = credential.LastModifiedTime;
            Disabled = credential.Disabled;
            BadgeGuid = credential.GUID;
            Person = null;
        }

        /// <summary>
        /// Refreshes every badge field from the credential in place but leaves Person as it was, so
        /// a change of holder is not picked up here.
        /// </summary>
        internal void Updatebadge(Credential credential)
        {
            // The same time normalisation as the constructors, so updated and newly built
            // snapshots store their times in the same form.
            var badgeTimeAndStatus = credential.ActivationDateTime.GetBadgeTimeAndStatus(credential.ExpirationDateTime);

            BadgeObjectKey = credential.ObjectKey;
            BadgeObjectKey.Guid = credential.GUID;
            BadgeNumber = credential.CardNumber;
            FacilityCode = credential.FacilityCode;
            IssueCode = credential.IssueCode;
            ActivationTime = badgeTimeAndStatus.ActiveDateTime;
            ExpirationTime = badgeTimeAndStatus.ExpireDateTime;
            ExpirationTimeAsEntered = credential.ExpirationDateTime;
            BadgeLayoutKey = credential.BadgeLayoutKey;
            CHUIDObjectKey = credential.CHUIDFormatKey;
            CHUID = credential.CHUID;
            LastUpdateUTCTime = credential.LastModifiedTime;
            Disabled = credential.Disabled;
            BadgeGuid = credential.GUID;
        }
    }
}
