/*
 * Case options for log format tags; None is zero, so it is the default value.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public enum LogFormatTranslationCases
	{
		None = 0,
		FirstUpperCase,
		AllLowerCase,
		AllUpperCase,
	}
}
