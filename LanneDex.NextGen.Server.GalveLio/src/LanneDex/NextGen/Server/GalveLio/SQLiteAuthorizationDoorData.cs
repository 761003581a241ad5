/*
 * Maps authorization-door links to SQLite, keyed by the pair of authorization id and door GUID.
 * Storage can also run one extra command, which deletes every row for an authorization id. The
 * storage finds the AuthorizationId column's metadata once at construction and reuses it to build
 * that DELETE.
 */
using System;
using System.Data.SQLite;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class SqlAuthorizationDoorDataStorage : SQLiteDataStorage<SQLiteAuthorizationDoorRecord>
    {
        private readonly SQLiteColumnAttribute _authorizationIdColumn;

        public SqlAuthorizationDoorDataStorage(SQLiteConnectionManager connectionManager)
            : base(connectionManager)
        {
            // Cached once; the string must equal the ColumnName given in
            // SQLiteAuthorizationDoorRecord's attribute.
            _authorizationIdColumn = Columns.Find(x => x.ColumnName == "AuthorizationId");
        }

        protected override void ExecuteCustomCommand(SQLiteAuthorizationDoorRecord record)
        {
            SQLiteCommand cmd = null;
            // Only DeleteAuthorizationDoorsByAuthorizationId builds a command; for any other
            // command cmd stays null and nothing runs. The text reads DELETE FROM <table> WHERE
            // AuthorizationId = @AuthorizationId, with the placeholder taken from ColumnParam and
            // the record passed on to ExecuteNonQuery.
            if (record.Command == ChangeListCommand.DeleteAuthorizationDoorsByAuthorizationId)
                cmd = new SQLiteCommand
                {
                    Connection = ConnectionManager.GetSQLiteConnection(),
                    CommandText = "DELETE FROM " + TableName + " WHERE " + _authorizationIdColumn.ColumnName + " = " +
                                  _authorizationIdColumn.ColumnParam
                };

            if (cmd != null) ExecuteNonQuery(cmd, record);
        }
    }

    [SQLiteTable("AuthorizationDoor")]
    public class SQLiteAuthorizationDoorRecord : SQLiteRecord
    {
        public SQLiteAuthorizationDoorRecord()
        {
        }

        public SQLiteAuthorizationDoorRecord(string authorizationId)
        {
            AuthorizationId = authorizationId;
        }

        public SQLiteAuthorizationDoorRecord(string authorizationId, Guid doorGuid)
        {
            AuthorizationId = authorizationId;
            DoorGuid = doorGuid;
        }

        public SQLiteAuthorizationDoorRecord(string authorizationId, Guid doorGuid, string accessPointId)
        {
            AuthorizationId = authorizationId;
            DoorGuid = doorGuid;
            AccessPointId = accessPointId;
        }


        /// <summary>
        /// AuthorizationId and DoorGuid are both key columns, so one authorization can link to many
        /// doors and one door to many authorizations.
        /// </summary>
        [SQLiteColumn("AuthorizationId", "nvarchar(36)", 0, true)]
        public string AuthorizationId { get; set; }

        [SQLiteColumn("DoorGuid", "uniqueidentifier", 1, true)]
        public Guid DoorGuid { get; set; }

        [SQLiteColumn("AccessPointId", "nvarchar(36)", 2)]
        public string AccessPointId { get; set; }

        public override SQLiteRecord Clone()
        {
            return new SQLiteAuthorizationDoorRecord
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
