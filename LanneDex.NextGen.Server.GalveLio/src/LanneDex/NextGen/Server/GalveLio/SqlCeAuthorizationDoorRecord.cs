/*
 * Describes one row of the AuthorizationDoor table, which ties an authorization to a door and
 * optionally to an access point. AuthorizationId and DoorGuid are both key columns, so a row is
 * identified by the pair. The shorter constructors leave the remaining columns at their defaults:
 * a null access point, and Guid.Empty for the door.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SqlCeTable("AuthorizationDoor")]
    public class SqlCeAuthorizationDoorRecord : SqlCeRecord
    {
        public SqlCeAuthorizationDoorRecord()
        {
        }

        public SqlCeAuthorizationDoorRecord(string authorizationId)
        {
            AuthorizationId = authorizationId;
        }

        public SqlCeAuthorizationDoorRecord(string authorizationId, Guid doorGuid)
        {
            AuthorizationId = authorizationId;
            DoorGuid = doorGuid;
        }

        public SqlCeAuthorizationDoorRecord(string authorizationId, Guid doorGuid, string accessPointId)
        {
            AuthorizationId = authorizationId;
            DoorGuid = doorGuid;
            AccessPointId = accessPointId;
        }

        [SqlCeColumn("AuthorizationId", SqlCeTypeNames.NVarChar36, 0, true)]
        public string AuthorizationId { get; set; }

        [SqlCeColumn("DoorGuid", SqlCeTypeNames.UniqueIdentifier, 1, true)]
        public Guid DoorGuid { get; set; }

        [SqlCeColumn("AccessPointId", SqlCeTypeNames.NVarChar36, 2)]
        public string AccessPointId { get; set; }

        /// <summary>
        /// Copies all three columns plus Status and Command, so the copy carries the same pending
        /// change as this record.
        /// </summary>
        public override SqlCeRecord Clone()
        {
            return new SqlCeAuthorizationDoorRecord
            {
                AuthorizationId = AuthorizationId,
                DoorGuid = DoorGuid,
                AccessPointId = AccessPointId,
                Status = Status,
                Command = Command
            };
        }
    }
}
