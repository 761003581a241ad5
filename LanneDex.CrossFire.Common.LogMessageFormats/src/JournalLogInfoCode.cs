/*
 * Info codes for journal entries, with -1 marking an absent code.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public enum JournalLogInfoCode
	{
		JournalInfoCodeEmpty = -1,
		JournalInfoCodeSucceeded, //0
		JournalInfoCodeCompleted, //1
	}
}
