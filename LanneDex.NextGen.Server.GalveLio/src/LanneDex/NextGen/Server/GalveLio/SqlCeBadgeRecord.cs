/*
 * Builds a row of the Badge table from badge information. The row is keyed by the badge GUID and
 * holds a prefixed credential key, the badge's UTC update time, and the owning person's GUID and
 * update time. The credential constructor first runs the badge-only constructor, and that in turn
 * runs the parameterless one. As a result, CredentialKey stays empty unless a credential format
 * and value are supplied.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SqlCeTable("Badge")]
    public class SqlCeBadgeRecord : SqlCeRecord
    {
        public SqlCeBadgeRecord(IBadgeInformation badgeInfo)
            : this()
        {
            BadgeGuid = badgeInfo.BadgeGuid;
            BadgeLastModifiedTime = badgeInfo.LastUpdateUTCTime;
            // A badge with no person gets Guid.Empty as its person GUID.
            PersonGuid = badgeInfo.Person?.PersonKey.Guid ?? Guid.Empty;
            // When there is no person, the time falls back to SqlDateTime.MinValue. That is the
            // earliest value a SQL datetime column accepts, whereas DateTime.MinValue lies below
            // that range.
            PersonLastModifiedTime = badgeInfo.Person?.LastUpdatedUTCTime ?? System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }

        public SqlCeBadgeRecord(IBadgeInformation badgeInfo,
            AccessControlService.CredentialFormat credentialFormat,
            string credentialValue)
            : this(badgeInfo)
        {
            // MAGNETIC_TRACK_2 is the only format that gets the decimal prefix; every other format
            // gets the bit-string prefix.
            var credentialPrefix = credentialFormat == AccessControlService.CredentialFormat.MAGNETIC_TRACK_2 ?
                Constants.DecimalNumberPrefix : Constants.BitStringPrefix;

            // For example, a track-2 value "1234" is stored as DecimalNumberPrefix followed by
            // "1234". The prefix keeps equal raw values from different formats apart.
            CredentialKey = credentialPrefix + credentialValue;
        }

        public SqlCeBadgeRecord()
        {
            CredentialKey = string.Empty;
        }

        [SqlCeColumn("BadgeGuid", SqlCeTypeNames.UniqueIdentifier, 0, true)]
        public Guid BadgeGuid { get; set; }

        /// <summary>
        /// This is the table's only nullable column, since the attribute honours isNullable only
        /// for non-key columns.
        /// </summary>
        [SqlCeColumn("CredentialKey", SqlCeTypeNames.NVarChar255, 1, isNullable: true)]
        public string CredentialKey { get; set; }

        [SqlCeColumn("BadgeLastModifiedTime", SqlCeTypeNames.DateTime, 2)]
        public DateTime BadgeLastModifiedTime { get; set; }

        [SqlCeColumn("PersonGuid", SqlCeTypeNames.UniqueIdentifier, 3)]
        public Guid PersonGuid { get; set; }

        [SqlCeColumn("PersonLastModifiedTime", SqlCeTypeNames.DateTime, 4)]
        public DateTime PersonLastModifiedTime { get; set; }

        public override SqlCeRecord Clone()
        {
            return new SqlCeBadgeRecord
            {
                BadgeGuid = this.BadgeGuid,
                CredentialKey = this.CredentialKey,
                BadgeLastModifiedTime = this.BadgeLastModifiedTime,
                PersonGuid = this.PersonGuid,
                PersonLastModifiedTime = this.PersonLastModifiedTime,
                Status = this.Status,
                Command = this.Command
            };
        }
    }
}
