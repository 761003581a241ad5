/*
 * Describes one row of the Authorizations table, keyed by the authorization's string id, with the
 * clearance and schedule it refers to and a type label. Identity is the Id alone, both for
 * equality and for hashing.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SqlCeTable("Authorizations")]
    public class SqlCeAuthorizationRecord : SqlCeRecord
    {
        public SqlCeAuthorizationRecord()
        {
        }

        public SqlCeAuthorizationRecord(string authorizationId)
        {
            Id = authorizationId;
        }

        public SqlCeAuthorizationRecord(string authorizationId, Guid clearanceGuid, Guid scheduleGuid, string authorizationType)
        {
            Id = authorizationId;
            ClearanceGuid = clearanceGuid;
            ScheduleGuid = scheduleGuid;
            // A null type becomes "Unknown" so the non-nullable AuthorizationType column always
            // receives text.
            AuthorizationType = authorizationType ?? "Unknown";
        }

        [SqlCeColumn("Id", SqlCeTypeNames.NVarChar36, 0, true)]
        public string Id { get; set; }

        [SqlCeColumn("ClearanceGuid", SqlCeTypeNames.UniqueIdentifier, 1)]
        public Guid ClearanceGuid { get; set; }

        [SqlCeColumn("ScheduleGuid", SqlCeTypeNames.UniqueIdentifier, 2)]
        public Guid ScheduleGuid { get; set; }

        [SqlCeColumn("AuthorizationType", SqlCeTypeNames.NVarChar50, 3)]
        public string AuthorizationType { get; set; }

        public override SqlCeRecord Clone()
        {
            return new SqlCeAuthorizationRecord
            {
                Id = Id,
                ClearanceGuid = ClearanceGuid,
                ScheduleGuid = ScheduleGuid,
                AuthorizationType = AuthorizationType,
                Status = Status,
                Command = Command
            };
        }

        /// <summary>
        /// Only Id is compared, so two records with the same Id but different clearance, schedule
        /// or type count as equal, and hash sets or dictionaries keep only one of them.
        /// </summary>
        public override bool Equals(object obj)
        {
           if (!(obj is SqlCeAuthorizationRecord authRecord))
            {
                return false;
            }

            return Id == authRecord.Id;
        }

        /// <summary>
        /// Id must be set before a record is hashed, because calling GetHashCode on a null Id
        /// throws.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
