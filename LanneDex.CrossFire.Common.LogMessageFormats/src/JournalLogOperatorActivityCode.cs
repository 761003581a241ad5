/*
 * Operator activity codes; the first six are consecutive multiples of 65536, starting at 65536.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public enum JournalLogOperatorActivityCode
	{
		OperatorStartedObject = 65536,
		OperatorStoppedObject = 131072,
		OperatorCompletedObject = 196608,
		OperatorExportedObject = 262144,
		OperatorViewedObject = 327680,
		OperatorFailedManualAction = 393216,
		OperatorRequestedAssistance = 458755
	}
}
