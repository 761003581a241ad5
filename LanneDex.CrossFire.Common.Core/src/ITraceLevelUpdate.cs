using System.ServiceModel;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Trace level update callback interface
	/// </summary>
	public interface ITraceLevelUpdate
	{
		/// <summary>
		/// Notifies the calling client that the trace level change was requested.
		/// </summary>
		/// <param name="traceSwitch"></param>
		/// <param name="newLevel"></param>
		[OperationContract(IsOneWay = true)]
		void TraceLevelUpdated(string traceSwitch, int newLevel);
	}
}
