/*
 * Zero-based ordinals for the operator activity journal XML tags, running 0 through 11 in
 * declaration order.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public enum JournalXmlTagOperatorActivity
	{
		ActivityCode = 0,
		Operator,
		PrimaryObjectType,
		SecondaryObjectName,
		SecondaryObjectType,
		PrimaryObjectName,
		NodeName,
		ActionName,
		InfoTypeCode,
		InfoCode,
		InfoReason,
		InfoText // must be last
	}
}
