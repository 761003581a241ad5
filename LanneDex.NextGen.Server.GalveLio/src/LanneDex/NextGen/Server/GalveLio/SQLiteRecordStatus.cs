/*
 * State of an SQLite record: normal, adding or deleting.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public enum SQLiteRecordStatus
    {
        Normal,
        Adding,
        Deleting,
    }
}
