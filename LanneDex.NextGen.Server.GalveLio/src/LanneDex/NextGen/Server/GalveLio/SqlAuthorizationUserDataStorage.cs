/*
 * Storage for authorization-user records that adds two bulk deletes, by user id or by
 * authorization id, run when a record's Command asks for them.
 */
using System.Data.SQLite;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class SqlAuthorizationUserDataStorage : SQLiteDataStorage<SQLiteAuthorizationUserRecord>
    {
        private readonly SQLiteColumnAttribute _authorizationIdColumn;
        private readonly SQLiteColumnAttribute _userIdColumn;

        public SqlAuthorizationUserDataStorage(SQLiteConnectionManager connectionManager) : base(connectionManager)
        {
            // Column metadata is looked up by property name once; Find returns null when no column
            // has that name.
            _authorizationIdColumn = Columns.Find(x => x.ColumnName == nameof(SQLiteAuthorizationUserRecord.AuthorizationId));
            _userIdColumn = Columns.Find(x => x.ColumnName == nameof(SQLiteAuthorizationUserRecord.UserId));
        }

        #region SQLiteDataStorage<SQLiteAuthorizationUserRecord> implementation
        protected override void ExecuteCustomCommand(SQLiteAuthorizationUserRecord record)
        {
            SQLiteCommand command = null;
            // Any other Command leaves command null, and nothing runs. No parameter is added here:
            // the placeholder comes from the column, and the record is passed with the command to
            // ExecuteNonQuery. For example, DeleteAuthorizationUsersByUserId removes every row for
            // that user across all authorizations.
            switch (record.Command)
            {
                case ChangeListCommand.DeleteAuthorizationUsersByUserId:
                    command = new SQLiteCommand
                    {
                        Connection = ConnectionManager.GetSQLiteConnection(),
                        CommandText = "DELETE FROM " + TableName + " WHERE " + _userIdColumn.ColumnName + " = " + _userIdColumn.ColumnParam
                    };
                    break;
                case ChangeListCommand.DeleteAuthorizationUsersByAuthorizationId:
                    command = new SQLiteCommand
                    {
                        Connection = ConnectionManager.GetSQLiteConnection(),
                        CommandText = "DELETE FROM " + TableName + " WHERE " + _authorizationIdColumn.ColumnName + " = " + _authorizationIdColumn.ColumnParam
                    };
                    break;
            }

            if (command != null)
                ExecuteNonQuery(command, record);
        }

        #endregion
    }
}
