/*
 * Defines the SQLite row linking an authorization to a user, keyed by the pair of authorization id
 * and user id, with the user's clearance GUID alongside.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SQLiteTable("AuthorizationUser")]
    public class SQLiteAuthorizationUserRecord : SQLiteRecord
    {
        public SQLiteAuthorizationUserRecord()
        {
        }

        /// <summary>
        /// Chains to the full constructor with an empty user id and Guid.Empty, leaving only the
        /// authorization id meaningful.
        /// </summary>
        public SQLiteAuthorizationUserRecord(string authorizationId)
            : this(authorizationId, string.Empty, Guid.Empty)
        {
        }

        public SQLiteAuthorizationUserRecord(string authorizationId, string userId, Guid clearanceGuid)
        {
            AuthorizationId = authorizationId;
            UserId = userId;
            ClearanceGuid = clearanceGuid;
        }


        /// <summary>
        /// Both key columns are non-nullable, since the column attribute forces IsNullable to false
        /// for keys.
        /// </summary>
        [SQLiteColumn("AuthorizationId", "nvarchar(36)", 0, true)]
        public string AuthorizationId { get; set; }

        [SQLiteColumn("UserId", "nvarchar(36)", 1, true)]
        public string UserId { get; set; }

        [SQLiteColumn("ClearanceGuid", "uniqueidentifier", 2)]
        public Guid ClearanceGuid { get; set; }

        public override SQLiteRecord Clone()
        {
            return new SQLiteAuthorizationUserRecord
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
