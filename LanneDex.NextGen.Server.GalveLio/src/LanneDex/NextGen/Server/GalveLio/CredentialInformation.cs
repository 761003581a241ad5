using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Defines the badge information class.
    /// </summary>
    public sealed class CredentialInformation : ICredentialInformation
    {
        /// <summary>
        /// Gets the badge number.
        /// </summary>
        public decimal BadgeNumber { get; }

        /// <summary>
        /// Gets the CHUID string if card format is PIV.
        /// </summary>
        public string CHUID { get; }

        /// <summary>
        /// Gets the CHUID format.
        /// </summary>
        public ObjectKey CHUIDFormatObjectKey { get; }

        /// <summary>
        /// Gets the GUID of the credential.
        /// </summary>
        public Guid CredentialGuid { get; }

        /// <summary>
        /// Gets the credential object key.
        /// </summary>
        public ObjectKey CredentialObjectKey { get; }

        /// <summary>
        /// Gets the credential key.
        /// </summary>
        public string CredentialKey { get; }

        /// <summary>
        /// Gets the person object id associated with the credential.
        /// </summary>
        public ObjectKey PersonKey { get; }

        /// <summary>
        /// Gets the facility code associated with the credential number.
        /// </summary>
        public long FacilityCode { get; }

        /// <summary>
        /// Gets the CredentialExpirationDate to credential.
        /// </summary>
        public DateTime CredentialExpirationDate { get; }

        /// <summary>
        /// Gets the IssueCode to credential.
        /// </summary>
        public int IssueCode { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CredentialInformation"/> class.
        /// </summary>
        /// <param name="credential">The underlying credential</param>
        /// <param name="credentialKey">The Card Key</param>
        internal CredentialInformation(Credential credential, string credentialKey)
        {
            this.CredentialObjectKey = credential.ObjectKey;
            // The GUID is written into the credential's own ObjectKey instance, so the credential
            // passed in is also changed.
            this.CredentialObjectKey.Guid = credential.GUID;
            this.BadgeNumber = credential.CardNumber;
            this.CHUIDFormatObjectKey = credential.CHUIDFormatKey;
            this.CHUID = credential.CHUID;
            this.CredentialGuid = credential.GUID;
            this.PersonKey = credential.PersonnelKey;
            this.CredentialExpirationDate = credential.ExpirationDateTime;
            this.CredentialKey = credentialKey;
            this.FacilityCode = credential.FacilityCode;
            this.IssueCode = credential.IssueCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CredentialInformation"/> class.
        /// </summary>
        /// <param name="badgeNumber">The badge number.</param>
        /// <param name="chuid">CHUID.</param>
        /// <param name="chuidFormatId">CHUID format.</param>
        /// <param name="credentialGuid">The credential GUID.</param>
        /// <param name="credentialObjectId">The credential object id.</param>
        /// <param name="personnelId">The personnel object id.</param>
        /// <param name="facilityCode">The facility code it belongs to.</param>
        /// <param name="credentialKey">The key</param>
        /// <param name="issueCode">The Issue Code.</param>
        /// <param name="expirationDate">Credential's expiration date.</param>
        internal CredentialInformation(decimal badgeNumber, string chuid, int chuidFormatId, Guid credentialGuid, int credentialObjectId, int personnelId, long facilityCode, string credentialKey, int issueCode, DateTime expirationDate)
        {
            this.CredentialObjectKey = new ObjectKey(typeof(Credential), credentialObjectId);
            // The object key is built from the numeric id and then given the GUID, so keys from
            // either constructor carry the same data.
            this.CredentialObjectKey.Guid = credentialGuid;
            this.BadgeNumber = badgeNumber;
            // A CHUID format key is always built, even when the id passed in does not point at a
            // real format.
            this.CHUIDFormatObjectKey = new ObjectKey(typeof(CHUIDFormat), chuidFormatId);
            this.CHUID = chuid;
            this.CredentialKey = credentialKey;
            this.CredentialGuid = credentialGuid;
            this.PersonKey = new ObjectKey(typeof(Personnel), personnelId);
            this.CredentialExpirationDate = expirationDate;
            this.FacilityCode = facilityCode;
            this.IssueCode = issueCode;
        }

        /// <summary>
        /// Indicates is an object is the same as this instance.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            return (obj is CredentialInformation ba) && ba.CredentialGuid == this.CredentialGuid;
        }

        /// <summary>
        /// Generates a hash code for this instance.
        /// </summary>
        /// <returns>Integer hashcode.</returns>
        public override int GetHashCode()
        {
            return this.CredentialGuid.GetHashCode();
        }
    }
}
