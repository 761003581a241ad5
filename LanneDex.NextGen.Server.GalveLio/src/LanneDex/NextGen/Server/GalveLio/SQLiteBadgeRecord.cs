/*
 * Builds SQLite badge rows from badge information: the badge GUID and update time, the owning
 * person's GUID and update time, and optionally a credential key. That key is the credential value
 * with a prefix chosen by its format. The constructors chain, so every path starts from the
 * parameterless one.
 */
using System;
using System.Data.SqlTypes;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SQLiteTable("Badge")]
    public class SQLiteBadgeRecord : SQLiteRecord
    {
        public SQLiteBadgeRecord(IBadgeInformation badgeInfo)
            : this()
        {
            BadgeGuid = badgeInfo.BadgeGuid;
            BadgeLastModifiedTime = badgeInfo.LastUpdateUTCTime;
            PersonGuid = badgeInfo.Person?.PersonKey.Guid ?? Guid.Empty;
            // With no person, the GUID falls back to Guid.Empty and the time to
            // SqlDateTime.MinValue, the smallest value a SQL datetime accepts, not
            // DateTime.MinValue.
            PersonLastModifiedTime = badgeInfo.Person?.LastUpdatedUTCTime ?? (DateTime)SqlDateTime.MinValue;
        }

        public SQLiteBadgeRecord(IBadgeInformation badgeInfo, AccessControlService.CredentialFormat credentialFormat,
            string credentialValue)
            : this(badgeInfo)
        {
            // MAGNETIC_TRACK_2 credentials get the decimal-number prefix; every other format gets
            // the bit-string prefix.
            var credPrefix = credentialFormat == AccessControlService.CredentialFormat.MAGNETIC_TRACK_2
                ? Common.AssaAbloyObjects.Constants.DecimalNumberPrefix
                : Common.AssaAbloyObjects.Constants.BitStringPrefix;
            CredentialKey = credPrefix + credentialValue;
        }

        public SQLiteBadgeRecord()
        {
            // Starts with an empty key rather than null, so badges built without a credential hold
            // an empty string.
            CredentialKey = string.Empty;
        }

        [SQLiteColumn("BadgeGuid", "uniqueidentifier", 0, true)]
        public Guid BadgeGuid { get; set; }

        /// <summary>
        /// This is the only column declared nullable in this record.
        /// </summary>
        [SQLiteColumn("CredentialKey", "nvarchar(255)", 1, false, true)]
        public string CredentialKey { get; set; }

        [SQLiteColumn("BadgeLastModifiedTime", "datetime", 2)]
        public DateTime BadgeLastModifiedTime { get; set; }

        [SQLiteColumn("PersonGuid", "uniqueidentifier", 3)]
        public Guid PersonGuid { get; set; }

        [SQLiteColumn("PersonLastModifiedTime", "datetime", 4)]
        public DateTime PersonLastModifiedTime { get; set; }

        public override SQLiteRecord Clone()
        {
            return new SQLiteBadgeRecord
            {
                BadgeGuid = BadgeGuid,
                CredentialKey = CredentialKey,
                BadgeLastModifiedTime = BadgeLastModifiedTime,
                PersonGuid = PersonGuid,
                PersonLastModifiedTime = PersonLastModifiedTime,
                Status = Status,
                Command = Command
            };
        }
    }
}
