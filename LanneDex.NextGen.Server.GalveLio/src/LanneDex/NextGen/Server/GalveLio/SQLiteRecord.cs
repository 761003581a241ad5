/*
 * Base type for stored records. Each carries a Status saved as an int column and a Command telling
 * the change list what to do with it. The Create...CompletedRecord methods clone the record and
 * stamp a command, leaving the original untouched. Only the add-or-update form also resets Status
 * to Normal.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public abstract class SQLiteRecord : IPostDownloadItem
    {
        public abstract SQLiteRecord Clone();

        protected SQLiteRecord()
        {
            Status = SQLiteRecordStatus.Normal;
        }

        [SQLiteColumn("Status", "int", int.MaxValue, false, false)]
        public SQLiteRecordStatus Status { get; set; }

        /// <summary>
        /// Unlike Status, carries no column attribute.
        /// </summary>
        public ChangeListCommand Command { get; set; }

        public SQLiteRecord CreateAddOrUpdateCompletedRecord()
        {
            var newRecord = this.Clone();
            newRecord.Command = ChangeListCommand.AddOrUpdate;
            newRecord.Status = SQLiteRecordStatus.Normal;
            return newRecord;
        }

        public SQLiteRecord CreateDeleteCompletedRecord()
        {
            var newRecord = this.Clone();
            newRecord.Command = ChangeListCommand.Delete;
            return newRecord;
        }

        public SQLiteRecord CreateDeleteAllCompletedRecord()
        {
            var newRecord = this.Clone();
            newRecord.Command = ChangeListCommand.DeleteAll;
            return newRecord;
        }
    }
}
