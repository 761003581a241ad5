/*
 * Reasons attached to journal info about manual actions; -1 marks no reason.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public enum JournalLogReasonInfoCode
	{
		JournalLogReasonInfoEmpty = -1,
		JournalLogReasonManualActionCancelled = 0,
		JournalLogReasonManualActionFailedAuthentication = 1,
	}
}
