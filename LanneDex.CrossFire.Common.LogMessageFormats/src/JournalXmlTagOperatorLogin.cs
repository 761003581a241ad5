/*
 * Zero-based ordinals 0 through 5 for the operator login journal XML tags.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public enum JournalXmlTagOperatorLogin
	{
		StateCode = 0,
		NodeName,
		WindowsCredential,
		LoginCode,
		ApplicationName,
		LoginFailureCode
	}
}
