/*
 * Base for rows kept by SqlCeDataStorage. Each record carries a Status column, set to Normal on
 * construction, and a Command that CommitChanges switches on. The helpers clone the record and set
 * its Command; AddOrUpdate also resets Status to Normal, so the copy can be queued while the
 * original stays unchanged.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public abstract class SqlCeRecord : IPostDownloadItem
    {
        protected SqlCeRecord()
        {
            Status = SqlCeRecordStatus.Normal;
        }

        //Casting is done on SqlCeDataStorage.CreateRecord Method
        [SqlCeColumn("Status", "int", int.MaxValue, false, false)]
        public SqlCeRecordStatus Status { get; set; } 

        public ChangeListCommand Command { get; set; }

        public abstract SqlCeRecord Clone();

        /// <summary>
        /// Whether the copy shares state with the original depends on the subclass's Clone.
        /// </summary>
        public SqlCeRecord CreateAddOrUpdateCompletedRecord()
        {
            var record = Clone();
            record.Command = ChangeListCommand.AddOrUpdate;
            record.Status = SqlCeRecordStatus.Normal;

            return record;
        }

        /// <summary>
        /// Status is left as cloned, because a single delete matches rows by key only.
        /// </summary>
        public SqlCeRecord CreateDeleteCompletedRecord()
        {
            var record = Clone();
            record.Command = ChangeListCommand.Delete;
            return record;
        }

        public SqlCeRecord CreateDeleteAllCompletedRecord()
        {
            var record = Clone();
            record.Command = ChangeListCommand.DeleteAll;
            return record;
        }
    }
}
