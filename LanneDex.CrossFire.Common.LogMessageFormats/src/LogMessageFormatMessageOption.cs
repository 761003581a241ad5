/*
 * Internal record of a message option: its tag names, its ids and an item flag.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	internal struct LogMessageFormatMessageOption
	{
		internal string[] tags;
		internal int fromatId;
		internal bool haveItems;
		internal int optionId;
	}
}
