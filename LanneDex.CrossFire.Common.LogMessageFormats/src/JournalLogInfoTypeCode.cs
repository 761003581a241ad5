/*
 * Kinds of journal info; -1 means none, and JournalInfoTypeReason implicitly takes the value 3.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public enum JournalLogInfoTypeCode
	{
		JournalInfoTypeEmpty = -1,
		JournalInfoTypeStatus = 0,
		JournalInfoTypeState = 1,
		JournalInfoTypeResult = 2,
		JournalInfoTypeReason,
	}
}
