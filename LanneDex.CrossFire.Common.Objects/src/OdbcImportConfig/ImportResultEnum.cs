/*
 * Lists the outcome codes for an import run; Unknown is zero, so it is the default value.
 */
namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    public enum ImportResultEnum
    {
        Unknown = 0,
        FinishedImport = 1,
        RetryImport = 2,
        ServerNotResponding = 3
    }
}
