/*
 * Describes one row of the AuthorizationUser table, which links an authorization to a user.
 * AuthorizationId and UserId together form the key, and the user's clearance GUID is stored with
 * them.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SqlCeTable("AuthorizationUser")]
    public class SqlCeAuthorizationUserRecord : SqlCeRecord
    {
        public SqlCeAuthorizationUserRecord()
        {
        }

        /// <summary>
        /// Chains to the full constructor with an empty user id and Guid.Empty as the clearance,
        /// giving a record that only the authorization id identifies.
        /// </summary>
        public SqlCeAuthorizationUserRecord(string authorizationId) : this(authorizationId, string.Empty, Guid.Empty)
        {
        }

        public SqlCeAuthorizationUserRecord(string authorizationId, string userId, Guid clearanceGuid)
        {
            AuthorizationId = authorizationId;
            UserId = userId;
            ClearanceGuid = clearanceGuid;
        }

        [SqlCeColumn("AuthorizationId", SqlCeTypeNames.NVarChar36, 0, true)]
        public string AuthorizationId { get; set; }

        [SqlCeColumn("UserId", SqlCeTypeNames.NVarChar36, 1, true)]
        public string UserId { get; set; }

        [SqlCeColumn("ClearanceGuid", SqlCeTypeNames.UniqueIdentifier, 2)]
        public Guid ClearanceGuid { get; set; }

        /// <summary>
        /// Copies the three columns with Command and Status, so the copy keeps the same pending
        /// change.
        /// </summary>
        public override SqlCeRecord Clone()
        {
            return new SqlCeAuthorizationUserRecord
            {
                AuthorizationId = AuthorizationId,
                UserId = UserId,
                ClearanceGuid = ClearanceGuid,
                Command = Command,
                Status = Status
            };
        }
    }
}
